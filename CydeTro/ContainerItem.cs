/*
 * Holds only a list of integer pairs, named Segments, with no behavior.
 */
using System.Collections.Generic;

namespace CydeTro
{
    internal class ContainerItem
    {
        internal List<KeyValuePair<int, int>> Segments = new List<KeyValuePair<int, int>>();
    }
}
