/*
 * While enabled, registers two variable names with the Lua interpreter's Assignment class and
 * listens to its VariableChanged event. A change to BUILDING_LAST_QUALITY is passed on to the
 * VarChangeBroadcaster.
 */
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.GlobalVars;
using Language.Lua;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Variables
{
    public class VarObserver : MonoBehaviour
    {
        [SerializeField] private VarChangeBroadcaster varChangeBroadcaster;

        private void OnEnable()
        {
            // MonitoredVariables and VariableChanged are reached through the Assignment type
            // itself, so these registrations are shared and are undone in OnDisable.
            Assignment.MonitoredVariables.Add(VarNames.SUCCESS_FULL_ART);
            Assignment.MonitoredVariables.Add(VarNames.BUILDING_LAST_QUALITY);
            Assignment.VariableChanged += OnVariableChanged;
        }

        private void OnDisable()
        {
            Assignment.MonitoredVariables.Remove(VarNames.SUCCESS_FULL_ART);
            Assignment.MonitoredVariables.Remove(VarNames.BUILDING_LAST_QUALITY);
            Assignment.VariableChanged -= OnVariableChanged;
        }

        private void OnVariableChanged(string variableName, object newValue)
        {
            switch (variableName)
            {
                case VarNames.SUCCESS_FULL_ART:
                    break;
                case VarNames.BUILDING_LAST_QUALITY:
                    varChangeBroadcaster.OnBuildingLastQuality(
                        LuaUtils.FloatValue(Convert.ToDouble(newValue)));
                    break;
                default:
                    break;
            }
        }

        private void OnValidate()
        {
        }
    }
}
