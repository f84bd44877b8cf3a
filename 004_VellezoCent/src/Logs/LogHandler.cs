/*
 * Quits the application on any error or exception log, first raising a static event so listeners
 * can act before the quit. The log callback is registered only while the component is enabled.
 */
using System;
using Vellezo.Cent.Quitting;
using UnityEngine;

namespace Vellezo.Cent.Logs
{
    public class LogHandler : MonoBehaviour
    {
        public static event EventHandler BeforeQuittingOnError;

        private void OnEnable()
        {
            Application.logMessageReceived += HandleLog;
        }

        private void OnDisable()
        {
            Application.logMessageReceived -= HandleLog;
        }

        private void HandleLog(string logString, string stackTrace, LogType type)
        {
            if (type == LogType.Exception || type == LogType.Error)
            {
                // Raised with a null sender and null arguments.
                BeforeQuittingOnError?.Invoke(null, null);
                QuitManagerFactory.CreateQuitManager().Quit();
            }
        }
    }
}
