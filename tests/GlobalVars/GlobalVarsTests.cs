/*
 * Checks that GlobalVarsPersistenceHandler saves, resets and restores values written through
 * GlobalVarsWrapper. A DispatchProxy implements IGlobalVarsAccessor and keeps each property's
 * value in a dictionary by name. The handler's data goes through JSON, as a save file would.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;
using Vellezo.Cent;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.GlobalVars.Persistence;
using Xunit;

namespace Cent.Tests.GlobalVars
{
    public class GlobalVarsTests
    {
        /// <summary>An accessor keeping the vars by name, its state as JSON (the dialogue system's one lives in part 003).</summary>
        public class Accessor : DispatchProxy
        {
            private Dictionary<string, object> vars = new Dictionary<string, object>();

            /// <summary>
            /// The three state methods are matched by name first. Any other call is treated as a
            /// property getter or setter.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                switch (method.Name)
                {
                    case "GetPersistentState": return JsonConvert.SerializeObject(vars);
                    case "LoadPersistentState": vars = JsonConvert.DeserializeObject<Dictionary<string, object>>((string)args[0]); return null;
                    case "ResetAll": vars.Clear(); return null;
                }
                // Cutting four characters removes "get_" or "set_", so set_CombatLastRounds stores
                // under "CombatLastRounds".
                string name = method.Name.Substring(4);
                if (method.Name.StartsWith("set_"))
                {
                    vars[name] = args[0];
                    return null;
                }
                // After a JSON round trip numbers come back as long or double, and ChangeType
                // turns them into the property's type. A name that is not stored yields the type's
                // default, so reset values read 0 and false.
                return vars.TryGetValue(name, out var v) ? Convert.ChangeType(v, method.ReturnType) : Activator.CreateInstance(method.ReturnType);
            }
        }

        [Fact]
        public void VarsWrittenThroughTheWrapperAreSavedResetAndRestoredByThePersistenceHandler()
        {
            EngineHost.Reset();
            var wrapper = EngineHost.Asset<GlobalVarsWrapper>();
            wrapper.SetGlobalVarAccessor(DispatchProxy.Create<IGlobalVarsAccessor, Accessor>());
            var handler = EngineHost.Asset<GlobalVarsPersistenceHandler>(h => EngineHost.Set(h, "varsWrapper", wrapper));

            wrapper.CombatLastRounds = 7;
            wrapper.DesertionFear = true;
            wrapper.BuildingLastQuality = 0.5f;
            Assert.Equal((7, true, 0.5f), (wrapper.CombatLastRounds, wrapper.DesertionFear, wrapper.BuildingLastQuality));

            // The handler's data is serialized the way a save file would hold it.
            string saveFile = JsonConvert.SerializeObject(handler.GetData());
            // The change to 9 comes after the save and is lost. Reset leaves the defaults, and
            // loading brings back 7, true and 0.5.
            wrapper.CombatLastRounds = 9;
            handler.ResetData();
            Assert.Equal((0, false), (wrapper.CombatLastRounds, wrapper.DesertionFear));

            handler.LoadData(JsonConvert.DeserializeObject<SavedGlobalVars>(saveFile));
            Assert.Equal((7, true, 0.5f), (wrapper.CombatLastRounds, wrapper.DesertionFear, wrapper.BuildingLastQuality));
        }
    }
}
