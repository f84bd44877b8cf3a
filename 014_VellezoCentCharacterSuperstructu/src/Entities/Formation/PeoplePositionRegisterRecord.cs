/*
 * Serializable snapshot of a PeoplePositionRegister: the line count plus the id-to-line map
 * flattened into a list of pairs. Built from a register, it copies the register's entries. Its
 * LineAssignment fits the register's constructor or SetLinesDistribution for restoring. Custom
 * serialization stores the count under "amount" and the list under "distribution".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    [Serializable]
    public class PeoplePositionRegisterRecord : ISerializable
    {
        private int lines;
        private List<(long, int)> lineAssignment;

        public PeoplePositionRegisterRecord()
        {
            this.lines = 0;
            this.lineAssignment = new List<(long, int)>();
        }

        public PeoplePositionRegisterRecord(PeoplePositionRegister register)
        {
            this.lines = register.Lines;

            this.lineAssignment = new List<(long, int)>();

            foreach (KeyValuePair<long, int> entry in register.LineAssignment)
            {
                this.lineAssignment.Add((entry.Key, entry.Value));
            }
        }

        /// <summary>
        /// Deserialization constructor; its key names must match those written in GetObjectData, or
        /// the values cannot be read back.
        /// </summary>
        public PeoplePositionRegisterRecord(SerializationInfo info, StreamingContext context)
        {
            this.lines = info.GetInt32("amount");
            this.lineAssignment = (List<(long, int)>) info.GetValue("distribution", typeof(List<(long, int)>));
        }
        
        public int Lines => this.lines;

        public IReadOnlyCollection<(long, int)> LineAssignment => this.lineAssignment;
        
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("amount", this.lines);
            info.AddValue("distribution", this.lineAssignment);
        }
    }
}
