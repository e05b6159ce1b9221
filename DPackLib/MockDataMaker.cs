/*
 * Builds random DataPackEventArgs for testing from a random value, the current time, the given
 * description and a pronounceable made-up word as the message. One Random instance feeds every
 * draw.
 */
using System;

namespace DPackLib
{
    public class MockDataMaker
    {
        Random rand = new Random();
        string[] cons = new string[] { "b", "c", "d", "f", "g", "h", "j", "k", "l", "m", "n", "p", "q", "r", "s", "t", "v", "w", "x", "y", "z" };
        string[] vowel = new string[] { "a", "e", "i", "o", "u" };


        public DataPackEventArgs CreateMockEvent(string description)
        {

            
            return new DataPackEventArgs
            {
                Data = rand.NextDouble(),

                DateTimeTicks = DateTime.Now.Ticks,
                IsReturned = false,
                Description =description,
                Message = GenerateMockWord(rand.Next(5, 15))
            };
        }

        private string GenerateMockWord(int length)
        {
            if (length < 1) return "Error !";

            string res = string.Empty;
            if (rand.Next() % 2 == 0) res += cons[rand.Next(0, cons.Length)];
            else res += vowel[rand.Next(0, vowel.Length)];
            for (int i = 1; i < length; i += 2)
            {
                string cns = cons[rand.Next(0, cons.Length)];
                string vwl = vowel[rand.Next(0, vowel.Length)];
                // "qu" replaces q plus a vowel and is also two letters, so the length count holds.
                if (cns == "q") res += "qu";
                else res += cns + vwl;

            }
            if (res.Length < length) res += cons[rand.Next(0, cons.Length)];

            return res;
        }
    }
}
