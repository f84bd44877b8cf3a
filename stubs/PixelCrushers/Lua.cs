// Stand-in for the Dialogue System's Lua wrapper (PixelCrushers.DialogueSystem.Lua, Lua.Result,
// SymbolExtensions) and its interpreter's watched assignments (Language.Lua.Assignment), run on MoonSharp.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.ExceptionServices;
using MoonSharp.Interpreter;
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// One Lua environment for the whole game, holding the Variable, Item and Actor tables and the
    /// functions that components register.
    /// </summary>
    public static class Lua
    {
        static Lua()
        {
            Environment = new Script(CoreModules.Preset_SoftSandbox);
            Variables = new Table(Environment);
            Items = new Table(Environment);
            Actors = new Table(Environment);
            // Variable is an empty proxy, so every assignment reaches __newindex and can be watched.
            Table proxy = new Table(Environment) { MetaTable = new Table(Environment) };
            proxy.MetaTable["__index"] = Variables;
            proxy.MetaTable["__newindex"] = DynValue.NewCallback((context, args) =>
            {
                Variables.Set(args[1], args[2]);
                Language.Lua.Assignment.Assigned(args[1].CastToString(), args[2].ToObject());
                return DynValue.Void;
            });
            Environment.Globals["Variable"] = proxy;
            Environment.Globals["Item"] = Items;
            Environment.Globals["Actor"] = Actors;
        }

        internal static Script Environment { get; }
        internal static Table Variables { get; }
        internal static Table Items { get; }
        internal static Table Actors { get; }

        /// <summary>
        /// Runs the code and returns its first return value. Errors are logged and give an empty
        /// result unless allowExceptions is set.
        /// </summary>
        public static Result Run(string luaCode, bool debug = false, bool allowExceptions = false)
        {
            if (string.IsNullOrWhiteSpace(luaCode))
            {
                return new Result(DynValue.Nil);
            }
            if (debug)
            {
                Debug.Log("Dialogue System: Lua(" + luaCode + ")");
            }
            try
            {
                return new Result(Environment.DoString(luaCode).ToScalar());
            }
            catch (Exception e) when (!allowExceptions)
            {
                Debug.LogError("Dialogue System: Lua code '" + luaCode + "' threw exception '" + e.Message + "'");
                return new Result(DynValue.Nil);
            }
        }

        /// <summary>
        /// Makes the method callable from Lua under the name; Lua numbers reach it as the parameter
        /// types (double in practice) and its return value goes back to Lua.
        /// </summary>
        public static void RegisterFunction(string name, object target, MethodInfo method)
        {
            ParameterInfo[] parameters = method.GetParameters();
            Environment.Globals[name] = DynValue.NewCallback((context, args) =>
            {
                object[] values = new object[parameters.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    Type type = parameters[i].ParameterType;
                    values[i] = i < args.Count && !args[i].IsNil() ? args[i].ToObject(type)
                        : type.IsValueType ? Activator.CreateInstance(type) : null;
                }
                object result;
                try
                {
                    result = method.Invoke(target, values);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
                return method.ReturnType == typeof(void) ? DynValue.Void : DynValue.FromObject(Environment, result);
            }, name);
        }

        public static void UnregisterFunction(string functionName)
        {
            Environment.Globals.Remove(functionName);
        }

        /// <summary>
        /// A Lua value read as the type the caller wants; nil reads as false, 0 or an empty string.
        /// </summary>
        public struct Result
        {
            private readonly DynValue value;

            internal Result(DynValue value)
            {
                this.value = value ?? DynValue.Nil;
            }

            internal DynValue Value => value ?? DynValue.Nil;

            public bool AsBool => Value.Type == DataType.Boolean ? Value.Boolean
                : Value.Type == DataType.String && string.Equals(Value.String, "true", StringComparison.OrdinalIgnoreCase);

            public int AsInt => (int)AsDouble;

            public float AsFloat => (float)AsDouble;

            public string AsString => Value.Type == DataType.Boolean ? (Value.Boolean ? "true" : "false")
                : Value.CastToString() ?? string.Empty;

            private double AsDouble => Value.CastToNumber() ?? 0;
        }
    }

    public static class SymbolExtensions
    {
        /// <summary>
        /// The method called by the lambda; the lambda itself is never run.
        /// </summary>
        public static MethodInfo GetMethodInfo(Expression<Action> expression)
        {
            return ((MethodCallExpression)expression.Body).Method;
        }
    }
}

namespace Language.Lua
{
    /// <summary>
    /// Reports assignments to the variables named in MonitoredVariables, whether made by Lua code
    /// or by DialogueLua.SetVariable.
    /// </summary>
    public static class Assignment
    {
        public static readonly HashSet<string> MonitoredVariables = new HashSet<string>();

        public static event Action<string, object> VariableChanged;

        internal static void Assigned(string variableName, object newValue)
        {
            if (MonitoredVariables.Contains(variableName))
            {
                VariableChanged?.Invoke(variableName, newValue);
            }
        }
    }
}
