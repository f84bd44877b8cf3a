using System;
using UnityEngine;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;

namespace Cent.Tests.Shared
{
    /// <summary>A narration asset that counts its starts (the dialogue system's one lives in part 003).</summary>
    public class Narration : NarrationAbstract
    {
        public int Started;
        public override void StartNarration() => Started++;
        public override string NarrationId => name;
    }

    /// <summary>A scene's game context (the dialogue system's one lives in part 003), resumed when a narration hands back.</summary>
    public class Context : MonoBehaviour, IGameContext
    {
        public event EventHandler Resumed;
        public void Resume() => Resumed?.Invoke(this, EventArgs.Empty);
        public void Stop() { }
    }
}
