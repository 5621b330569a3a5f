// Stand-in for the outside library OcCommon's random sources, written from what this project
// calls. Not the library itself.
using System;

namespace OcCommon.Randoms
{
    /// <summary>A source of random numbers handed to the draws.</summary>
    public abstract class RandomBase
    {
        /// <summary>A number from 0 up to, not including, maxValue.</summary>
        public abstract int Next(int maxValue);
    }

    /// <summary>A seeded source: the same seed draws the same sequence.</summary>
    public sealed class SeededRandom : RandomBase
    {
        private readonly Random _random;

        public SeededRandom(int seed)
        {
            _random = new Random(seed);
        }

        public override int Next(int maxValue) => _random.Next(maxValue);
    }
}
