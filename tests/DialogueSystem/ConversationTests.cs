/*
 * Checks that a conversation is relayed through the broadcaster one line at a time. The current
 * line fades in. A player choice's Lua script appends a coloured notice to that choice's line.
 * Earlier lines move into a history text, and ending the conversation clears it. DialogueScene
 * builds the database and loads the Dialogue Manager with its listeners, and it records every
 * prepared line in scene.Lines and the last response menu in scene.Menu. The order matters: Reset,
 * texts, database, then Load with the display components, then starting the narration and driving
 * it with OnContinue and Choose.
 */
using System.Linq;
using Cent.Tests.Items;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.DialogueSystemIntegration.Alterations;
using Vellezo.Cent.DialogueSystemIntegration.Launchers;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions;
using Vellezo.Cent.DialogueSystemIntegration.Notices;
using Vellezo.Cent.DialogueSystemIntegration.TextDisplay;
using Vellezo.Cent.DialogueSystemIntegration.TextDisplay.UI;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.DialogueSystem.DialogueScene;

namespace Cent.Tests.DialogueSystem
{
    public class ConversationTests
    {
        /// <summary>
        /// Expected lines end with Environment.NewLine, so every comparison appends NL.
        /// </summary>
        private static readonly string NL = System.Environment.NewLine;

        /// <summary>
        /// A red notice colour with the &lt;c=RRGGBB&gt; colorant, so the hunger notice shows up
        /// below as &lt;c=FF0000&gt;…&lt;/c&gt;.
        /// </summary>
        public static AlterationOutputComposer Composer() => EngineHost.Asset<AlterationOutputComposer>(c => c
            .With("noticeColor", Color(new UnityEngine.Color(1, 0, 0))).With("colorant", Colorant()));

        [Fact]
        public void ConversationIsRelayedLineByLineWithHistoryAndANoticeOnTheLine()
        {
            EngineHost.Reset();
            Texts(("notice.hunger", "Hunger raises Fatigue"));
            // Entry 5 offers entries 2 and 3. Entry 3's condition needs the Alarm variable to be
            // true, and this test never sets it, so the menu holds only "Report.".
            var database = Database("Morning report",
                Entry(0, Npc, "", links: 1),
                Entry(1, Npc, "Salve, centurio.", links: 5),
                Entry(5, Npc, "", links: new[] { 2, 3 }),
                Entry(2, Player, "Report.", script: "NoticeHungerIncrement()", links: 4),
                Entry(3, Player, "To arms!", condition: "Variable[\"Alarm\"] == true"),
                Entry(4, Npc, "Bene."));
            TMP_Text history = null;
            CanvasGroup currentLine = null;
            var scene = Load(database, s =>
            {
                history = Add<TextMeshProUGUI>();
                // maxLines 2 limits the history. Player lines are wrapped in the blue colour,
                // which gives the <c=0000FF> seen later.
                Add<PreviousTextDisplay>(("lineBroadcaster", s.Broadcaster), ("txtPreviousLines", history), ("maxLines", 2),
                    ("playerLineColor", Color(new UnityEngine.Color(0, 0, 1))), ("textColorant", Colorant()));
                currentLine = Add<CanvasGroup>();
                // The current line's CanvasGroup alpha is driven by a FadingPerformer through the
                // PlainFader that CurrentTextDisplay uses.
                var fader = Add<PlainFader>(("performer", Add<FadingPerformer>(("fader", currentLine))));
                Add<CurrentTextDisplay>(("fader", fader), ("conversationBroadcaster", s.Broadcaster));
                // Maps hungerIncrement to the notice.hunger key, so NoticeHungerIncrement() in
                // entry 2's script buffers "Hunger raises Fatigue".
                Add<LuaExtraNotices>(("noticeBuffer", s.Notices), ("outputComposer", Composer()),
                    ("extraNotices", EngineHost.Asset<ExtraNoticeSet>(n => n.With("hungerIncrement", new LocalizableText("notice.hunger")))));
            });

            EngineHost.Asset<NarrationDS>(n => n.With("conversationPath", "Morning report")).StartNarration();
            Assert.Equal(new[] { "Salve, centurio." + NL }, scene.Lines);
            // Right after the start the line is still transparent, and it reaches full alpha only
            // after frames have run.
            Assert.Equal(0f, currentLine.alpha);
            EngineHost.Frame(90);
            Assert.Equal(1f, currentLine.alpha);

            scene.Manager.OnContinue();
            Assert.Equal(new[] { "Report." }, scene.Menu.Select(r => r.formattedText.text));

            // The player's line is the third line prepared, so it is read at index 2.
            scene.Choose("Report.");
            // The notice follows the spoken text after a blank line, coloured by Composer.
            Assert.Equal("Report." + NL + NL + "<c=FF0000>Hunger raises Fatigue</c>" + NL, scene.Lines[2]);
            Assert.Equal("Salve, centurio." + NL + NL, history.text);

            scene.Manager.OnContinue();
            Assert.Equal("Bene." + NL, scene.Lines[3]);
            // The blank line after the greeting is neither kept nor counted, so both maxLines lines stay.
            Assert.Equal("Salve, centurio." + NL + NL + "<c=0000FF>" + scene.Lines[2] + "</c>" + NL, history.text);

            // Continuing past the last entry ends the conversation, and the history is emptied.
            scene.Manager.OnContinue();
            Assert.False(scene.Manager.isConversationActive);
            Assert.Equal("", history.text);

            // The next conversation's history does not begin with the last line of this one.
            EngineHost.Asset<NarrationDS>(n => n.With("conversationPath", "Morning report")).StartNarration();
            Assert.Equal("", history.text);
        }
    }
}
