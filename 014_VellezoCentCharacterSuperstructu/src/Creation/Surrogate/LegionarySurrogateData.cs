/*
 * Asset holding one legionary's fixed attributes and current and potential legionary skills.
 * CenturySurrogateMaker combines these with a picked name into LegionaryRawData.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using UnityEngine;


namespace Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate {
public class LegionarySurrogateData : ScriptableObject {

    [SerializeField] private AttributeSetPlainSO attributes;
    [SerializeField] private SkillSetLegionaryPlainSO skillsCurrent;
    [SerializeField] private SkillSetLegionaryPlainSO skillsPotential;

    public AttributeSetPlainSO Attributes { get => attributes; }
    public SkillSetLegionaryPlainSO SkillsCurrent { get => skillsCurrent; }
    public SkillSetLegionaryPlainSO SkillsPotential { get => skillsPotential; }

}

}
