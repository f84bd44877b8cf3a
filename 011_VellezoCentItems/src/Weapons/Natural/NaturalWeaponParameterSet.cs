/*
 * Asset holding inspector-set combat stats for the unarmed weapon built by WeaponNull, which
 * returns every stat from here unchanged. All values default to zero and are exposed read-only.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Weapons.Natural
{
  public class NaturalWeaponParameterSet : ScriptableObject, INaturalWeaponParameterSet
  {
    [SerializeField]
    private int reach = default(int);

    [SerializeField]
    private int minDamage = default(int);

    [SerializeField]
    private int maxDamage= default(int);

    [SerializeField]
    private int minDamageStance= default(int);

    [SerializeField]
    private int maxDamageStance= default(int);

    [SerializeField]
    private int strengthDivisor= default(int);

    [SerializeField]
    private int antiArmor= default(int);

    [SerializeField]
    private int accuracy= default(int);

    [SerializeField]
    private int softSpotModifier= default(int);

    [SerializeField]
    private int bashModifier= default(int);

    /// <summary>
    /// Property names order their words differently from the fields: DamageMax returns maxDamage
    /// and StanceDamageMax returns maxDamageStance. Check the mapping when renaming either side.
    /// </summary>
    public int DamageMax
    {
      get { return maxDamage; }
    }

    public int DamageMin
    {
      get { return minDamage; }
    }

    public int StanceDamageMax
    {
      get { return maxDamageStance; }
    }

    public int StanceDamageMin
    {
      get { return minDamageStance; }
    }

    public int StrengthDivisor
    {
      get { return strengthDivisor; }
    }

    public int AntiArmor
    {
      get { return antiArmor; }
    }

    public int Reach
    {
      get { return reach; }
    }

    public int Accuracy
    {
      get { return accuracy; }
    }

    public int SoftSpotModifier
    {
      get { return softSpotModifier; }
    }

    public int BashModifier
    {
      get { return bashModifier; }
    }

    private void OnValidate()
    {
    }
  }
}
