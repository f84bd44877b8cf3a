/*
 * Asset that keeps the current context info in memory only; OnEnable builds one from the default
 * combat type unless SetContextInfo already supplied one, and SetContextInfo always replaces it.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat
{
	public class ContextInfoContainer : ScriptableObject
	{
		[SerializeField]
		private CombatType defaultCombatType = null;

		[System.NonSerialized]
		private IContextInfo contextInfo;

		public IContextInfo ContextInfo => contextInfo;

		public void SetContextInfo(ContextInfoFactory factory)
		{
			contextInfo = factory.MakeContextInfo();
		}
		
		private void OnEnable()
		{
			if (contextInfo != null)
			{
				return;
			}

			var factory = new ContextInfoFactory(defaultCombatType);
			contextInfo = factory.MakeContextInfo();
		}
	}
}
