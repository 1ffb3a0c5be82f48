using System;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// A single byte of the direct parameter page.
    /// </summary>
    [Serializable]
    public sealed class PageObject_t
    {
        /// <summary>
        /// The index of the direct parameter page.
        /// </summary>
        public readonly ushort Index;

        /// <summary>
        /// The subindex inside the direct parameter page.
        /// </summary>
        public readonly ushort Subindex;

        /// <summary>
        /// The data byte.
        /// </summary>
        public readonly byte Data;

        /// <summary>
        /// Initializes an instance of the <see cref="PageObject_t"/> object.
        /// </summary>
        /// <param name="subindex">
        /// The subindex.
        /// </param>
        /// <param name="data">
        /// The data byte.
        /// </param>
        public PageObject_t(ushort subindex, byte data)
        {
            // Index is always 1; only the subindex and data byte vary.
            Index = 1;
            Subindex = subindex;
            Data = data;
        }
    }
}
