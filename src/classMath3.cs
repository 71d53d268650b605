using System;

namespace TicTacToe_2._0
{
    /// <summary>
    /// Math helpers; classRandom picks among the equally good moves of the computer player.
    /// </summary>
    public class classMath3
    {
        public class classRandom
        {
            Random rndGenerator = new Random();

            /// <summary>
            /// A random whole number from intMin to intMax, both bounds included.
            /// </summary>
            public int getInt(int intMin, int intMax)
            {
                return rndGenerator.Next(intMin, intMax + 1);
            }
        }
    }
}
