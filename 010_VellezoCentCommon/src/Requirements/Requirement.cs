/*
 * Serializable comparison rule made of a requirement type and a target value, which IsSatisfied
 * tests an input against.
 */
using Vellezo.Cent.Common.Commands;
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Requirements
{
    [Serializable]
    public class Requirement
    {
        [SerializeField]
        private RequirementType reqType;
        [SerializeField]
        private int reqValue;

        public RequirementType ReqType
        {
            get
            {
                return reqType;
            }
        }

        public int ReqValue
        {
            get
            {
                return reqValue;
            }
        }

        public bool IsSatisfied(int forValue)
        {
            // AtLeast and AtMost are inclusive. With reqValue 3, AtLeast accepts 3 and 4 and
            // AtMost accepts 3 and 2, while any other type, handled by the default case, demands
            // exactly 3.
            switch (ReqType)
            {
                case RequirementType.AtLeast:
                    return forValue >= reqValue;
                case RequirementType.AtMost:
                    return forValue <= reqValue;
                default:
                    return forValue == reqValue;
            }
        }
    }
}
