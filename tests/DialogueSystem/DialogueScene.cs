using System.Collections.Generic;
using System.Linq;
using Cent.Tests.Items;
using PixelCrushers;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using Vellezo.Cent.DialogueSystemIntegration.Listeners;
using Vellezo.Cent.DialogueSystemIntegration.Localization;
using Vellezo.Cent.DialogueSystemIntegration.Notices;
using Vellezo.Cent.Localization;

namespace Cent.Tests.DialogueSystem
{
    /// <summary>
    /// The dialogue scene's objects and assets: a database, the Dialogue Manager with the part's
    /// listeners on it, the broadcaster and notice assets, and texts from a text table.
    /// </summary>
    internal class DialogueScene
    {
        public const int Player = 1, Npc = 2;

        public ConversationBroadcaster Broadcaster;
        public NoticeBuffer Notices;
        public DialogueSystemController Manager;
        public readonly List<string> Lines = new List<string>();
        public Response[] Menu;

        /// <summary>The texts of the game, from one text table ("" is the default language).</summary>
        public static TextTable Texts(params (string key, string text)[] texts)
        {
            var table = EngineHost.Asset<TextTable>(t =>
            {
                foreach (var (key, text) in texts)
                {
                    t.SetFieldTextForLanguage(key, "", text);
                }
            });
            LocalizableTextRoot.Provide(new LocalizerDS(table));
            DialogueManager.SetLanguage("");
            return table;
        }

        public static DialogueEntry Entry(int id, int actor, string text, string script = null, string condition = null, params int[] links) => new DialogueEntry
        {
            id = id,
            conversationID = 1,
            ActorID = actor,
            DialogueText = text,
            userScript = script,
            conditionsString = condition,
            outgoingLinks = links.Select(l => new Link { destinationConversationID = 1, destinationDialogueID = l }).ToList(),
        };

        /// <summary>A database with the player and an NPC, and one conversation (id 1) of those entries.</summary>
        public static DialogueDatabase Database(string title, params DialogueEntry[] entries) => EngineHost.Asset<DialogueDatabase>(db =>
        {
            db.actors.Add(Record<Actor>(Player, ("Name", "Player", FieldType.Text), ("IsPlayer", "True", FieldType.Boolean)));
            db.actors.Add(Record<Actor>(Npc, ("Name", "Optio", FieldType.Text), ("IsPlayer", "False", FieldType.Boolean)));
            var conversation = Record<Conversation>(1, ("Title", title, FieldType.Text));
            conversation.dialogueEntries.AddRange(entries);
            db.conversations.Add(conversation);
        });

        public static T Record<T>(int id, params (string title, string value, FieldType type)[] fields) where T : Asset, new()
        {
            var record = new T { id = id };
            record.fields.AddRange(fields.Select(f => new Field(f.title, f.value, f.type)));
            return record;
        }

        /// <summary>
        /// The Dialogue Manager object as the scene holds it, with the part's listeners; every line
        /// prepared and every response menu is recorded. extra adds further components to the scene.
        /// </summary>
        public static DialogueScene Load(DialogueDatabase database, System.Action<DialogueScene> extra = null)
        {
            var scene = new DialogueScene
            {
                Broadcaster = EngineHost.Asset<ConversationBroadcaster>(),
                Notices = EngineHost.Asset<NoticeBuffer>(),
            };
            EngineHost.LoadObjects(() =>
            {
                var go = new GameObject("Dialogue Manager");
                scene.Manager = EngineHost.Set(go.AddComponent<DialogueSystemController>(), "initialDatabase", database);
                EngineHost.Set(go.AddComponent<ConversationListener>(), "conversationBroadcaster", scene.Broadcaster);
                EngineHost.Set(go.AddComponent<LineListener>(), "noticeBuffer", scene.Notices).With("lineBroadcaster", scene.Broadcaster);
                EngineHost.Set(go.AddComponent<ResponseListener>(), "conversationBroadcaster", scene.Broadcaster);
                go.AddComponent<LastEntryRegister>();
                extra?.Invoke(scene);
            });
            scene.Broadcaster.ConversationLinePrepared += (s, subtitle) => scene.Lines.Add(subtitle.formattedText.text);
            scene.Broadcaster.ResponseMenuShowing += (s, responses) => scene.Menu = responses;
            return scene;
        }

        /// <summary>A component in its own scene object, its fields set (call inside Load's extra).</summary>
        public static T Add<T>(params (string field, object value)[] fields) where T : Component => (T)Add(typeof(T), fields);

        /// <summary>As Add, for a component the part keeps internal, by its name in the part.</summary>
        public static Component Add(string internalType, params (string field, object value)[] fields) => Add(typeof(LineListener).Assembly
            .GetType("Vellezo.Cent.DialogueSystemIntegration." + internalType, true), fields);

        private static Component Add(System.Type type, (string field, object value)[] fields)
        {
            Component component = new GameObject(type.Name).AddComponent(type);
            foreach (var (field, value) in fields)
            {
                EngineHost.Set(component, field, value);
            }
            return component;
        }

        /// <summary>Colors written as &lt;c=RRGGBB&gt;text&lt;/c&gt;.</summary>
        public static TextColorConverter Colorant() => EngineHost.Asset<TextColorConverter>(c => c.With("colorOpen", "<c=#>").With("colorPlaceholder", "#").With("colorClose", "</c>"));

        /// <summary>Colors left out, so texts read plainly.</summary>
        public static TextColorConverter Plain() => EngineHost.Asset<TextColorConverter>(c => c.With("colorOpen", "").With("colorPlaceholder", "#").With("colorClose", ""));

        public static LocalizableText Text(string key) => new LocalizableText(key);

        /// <summary>The main characters of the conversation; the player leads while it is empty.</summary>
        public static MainCharactersStorage Storage(EntityAccessor entities) => EngineHost.Asset<MainCharactersStorage>(m => m
            .With("entityLayer", entities).With("gameAbandonedBroadcaster", EngineHost.Asset<SignalBroadcaster>()));

        public static SharedColor Color(Color color) => EngineHost.Asset<SharedColor>(c => c.With("color", color));

        /// <summary>Clicks the response of the menu shown whose text is that.</summary>
        public void Choose(string text) => Manager.OnClick(Menu.Single(r => r.formattedText.text == text));
    }
}
