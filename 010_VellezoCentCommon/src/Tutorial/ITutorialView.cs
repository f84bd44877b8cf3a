/*
 * A paged tutorial display that raises next, previous and close requests, while callers show a
 * page, set the page counter with or without a total, and enable or disable next and previous.
 */
using System;

namespace Vellezo.Cent.Common.Tutorial
{
    public interface ITutorialView
    {
        event EventHandler NextPageRequested;
        event EventHandler PrevPageRequested;
        event EventHandler Closed;

        void DisplayPage(TutorialPagePresentation page);
        void SetPage(int current, int total);
        void SetPage(int current);
        void AllowNext(bool allow);
        void AllowPrev(bool allow);
    }
}
