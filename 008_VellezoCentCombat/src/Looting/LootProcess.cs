/*
 * Handles a raw loot collection one looter at a time. Each raw loot is plundered; a non-empty
 * result gets a loot controller and the next one waits for its Finished event. Empty results are
 * skipped. Finished is raised once the queue is drained.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Combat.Looting
{
    public class LootProcess
    {
        private LootFactory factory;
        private LootPlunderer plunderer;
        /// <summary>
        /// The queue keeps the looters in order, so only one loot controller is shown at a time.
        /// </summary>
        private Queue<RawLoot> rawLootsToProcess;

        public event EventHandler Finished;

        public LootProcess(LootFactory factory)
        {
            this.factory = factory;
            plunderer = factory.MakePlunderer();
            rawLootsToProcess = new Queue<RawLoot>();
        }

        public void Process(RawLootCollection rawCollection)
        {
            // An empty collection finishes at once without plundering or showing anything.
            if (rawCollection.IsEmpty)
            {
                OnFinished();
                return;
            }
            foreach (RawLoot rawLoot in rawCollection.Loots)
            {
                rawLootsToProcess.Enqueue(rawLoot);
            }
            ProcessNextRaw();
        }

        private void ProcessNextRaw()
        {
            if (rawLootsToProcess.Count > 0)
            {
                RawLoot rawLoot = rawLootsToProcess.Dequeue();

                // A non-empty loot opens its controller, and the queue advances only when that
                // controller reports Finished.
                Loot l = plunderer.Plunder(rawLoot);

                if (l.NotEmpty)
                {
                    LootController lootController = factory.MakeController(l);
                    lootController.Finished += Controller_Finished;
                }
                else {
                    // An empty loot is skipped by recursing straight to the next raw loot, so a
                    // run of empties is passed over in one call.
                    ProcessNextRaw();
                }
            }
            else {
                OnFinished();
            }
        }

        private void Controller_Finished(object sender, EventArgs e)
        {
            ProcessNextRaw();
        }

        private void OnFinished()
        {
            Finished?.Invoke(this, EventArgs.Empty);
        }
    }
}
