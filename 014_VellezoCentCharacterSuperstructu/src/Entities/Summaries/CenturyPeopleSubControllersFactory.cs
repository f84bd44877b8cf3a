/*
 * Bundles the factories the century people controller uses for its sub-screens. The deeds and
 * nickname factories come from the caller, while a new FallenPeopleFactory is made for each
 * bundle.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Nickname;

using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class CenturyPeopleSubControllersFactory {
        private DeedsBrowsingFactory deedsBrowsingFactory;
        private NicknameEditorFactory nicknameEditorFactory;
        private FallenPeopleFactory fallenPeopleFactory;

        public CenturyPeopleSubControllersFactory(
            DeedsBrowsingFactory deedsBrowsingFactory,
            NicknameEditorFactory nicknameEditorFactory) {
            this.deedsBrowsingFactory = deedsBrowsingFactory;
            this.nicknameEditorFactory = nicknameEditorFactory;
            // Not injected like the other two, so every bundle, and thus every controller, gets
            // its own fallen people factory.
            this.fallenPeopleFactory = new FallenPeopleFactory();
        }

        public DeedsBrowsingFactory DeedsBrowsingFactory => deedsBrowsingFactory;
        public NicknameEditorFactory NicknameEditorFactory => nicknameEditorFactory;
        public FallenPeopleFactory FallenPeopleFactory => fallenPeopleFactory;
    }
}
