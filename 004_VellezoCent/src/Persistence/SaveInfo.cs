/*
 * Read-only description of one save found on disk: its serial, its text name and the date
 * GamePersistence uses to sort the list newest first.
 */
using System;

namespace Vellezo.Cent.Persistence
{
    public class SaveInfo
    {
        private int serial;
        private string name;
        private DateTime date;

        public SaveInfo(int serial, string name, DateTime date)
        {
            this.serial = serial;
            this.name = name;
            this.date = date;
        }

        public int Serial { get => serial; }
        public string Name { get => name; }
        public DateTime Date { get => date; }
    }
}
