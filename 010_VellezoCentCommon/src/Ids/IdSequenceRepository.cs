/*
 * Static registry of named id sequences. InitSequences must run before Sequence, because the
 * dictionary is created only there.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Common.Ids
{
    public static class IdSequenceRepository
    {
        public static void InitSequences(IEnumerable<string> keys)
        {
            // Calling it again discards every existing counter. Duplicate keys collapse into one
            // fresh sequence that starts at zero.
            sequences = new Dictionary<string, IIdSequence>();
            foreach (string key in keys)
            {
                sequences[key] = new IdSequence();
            }
        }


        public static IIdSequence Sequence(string key)
        {
            if (sequences.ContainsKey(key) == false)
            {
                throw new ArgumentOutOfRangeException("key", "Invalid key for sequence: " + key);
            }

            return sequences[key];
        }


        private static Dictionary<string, IIdSequence> sequences;
    }
}
