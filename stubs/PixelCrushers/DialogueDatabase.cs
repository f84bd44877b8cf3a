// Stand-in for the Dialogue System's database model: DialogueDatabase with its actors, items, variables and
// conversations, DialogueEntry, Link, Field and the Field lookups.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// The authored content the Dialogue Manager runs; read-only at runtime, its values are loaded
    /// into the Lua tables.
    /// </summary>
    public class DialogueDatabase : ScriptableObject
    {
        public List<Actor> actors = new List<Actor>();
        public List<Item> items = new List<Item>();
        public List<Variable> variables = new List<Variable>();
        public List<Conversation> conversations = new List<Conversation>();
    }

    /// <summary>
    /// A database record: an id and its fields, the "Name" field naming it.
    /// </summary>
    [Serializable]
    public class Asset
    {
        public int id;
        public List<Field> fields = new List<Field>();

        public string Name => Field.LookupValue(fields, "Name");
    }

    /// <summary>
    /// Its "IsPlayer" field marks the player's lines and responses.
    /// </summary>
    [Serializable]
    public class Actor : Asset
    {
        public bool IsPlayer => Field.LookupBool(fields, "IsPlayer");
    }

    [Serializable]
    public class Item : Asset
    {
    }

    /// <summary>
    /// Its "Initial Value" field is the value the Variable table starts with.
    /// </summary>
    [Serializable]
    public class Variable : Asset
    {
    }

    /// <summary>
    /// Its "Title" field is the name StartConversation takes; entry 0 is its START entry.
    /// </summary>
    [Serializable]
    public class Conversation : Asset
    {
        public List<DialogueEntry> dialogueEntries = new List<DialogueEntry>();

        public string Title => Field.LookupValue(fields, "Title");
    }

    /// <summary>
    /// One node of a conversation: who speaks, the text, the Lua condition that lets it be reached,
    /// the Lua script run when it is reached, its sequence and its links.
    /// </summary>
    [Serializable]
    public class DialogueEntry
    {
        public int id;
        public int conversationID;
        public int ActorID;
        public string DialogueText;
        public string MenuText;
        public string Sequence;
        public string conditionsString;
        public string userScript;
        public List<Link> outgoingLinks = new List<Link>();
        public List<Field> fields = new List<Field>();
    }

    [Serializable]
    public class Link
    {
        public int destinationConversationID;
        public int destinationDialogueID;
    }

    public enum FieldType
    {
        Text,
        Number,
        Boolean
    }

    [Serializable]
    public class Field
    {
        public string title;
        public string value;
        public FieldType type;

        public Field(string title, string value, FieldType type)
        {
            this.title = title;
            this.value = value;
            this.type = type;
        }

        public static bool FieldExists(List<Field> fields, string title)
        {
            return Lookup(fields, title) != null;
        }

        /// <summary>
        /// Null when the field is missing.
        /// </summary>
        public static string LookupValue(List<Field> fields, string title)
        {
            return Lookup(fields, title)?.value;
        }

        /// <summary>
        /// 0 when the field is missing or not a whole number.
        /// </summary>
        public static int LookupInt(List<Field> fields, string title)
        {
            return int.TryParse(LookupValue(fields, title), NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : 0;
        }

        /// <summary>
        /// True only for a field holding "true" (any case).
        /// </summary>
        public static bool LookupBool(List<Field> fields, string title)
        {
            return string.Equals(LookupValue(fields, title), "true", StringComparison.OrdinalIgnoreCase);
        }

        private static Field Lookup(List<Field> fields, string title)
        {
            return fields?.Find(f => f.title == title);
        }
    }
}
