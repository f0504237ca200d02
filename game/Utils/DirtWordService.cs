namespace Utils
{
    /// <summary>
    /// The word filter's list, kept as a trie of DirtWordNode: one path of nodes per word, its last
    /// node marked as a word's end and numbered in list order.
    /// </summary>
    internal static class DirtWordService
    {
        private static DirtWordNode root = new DirtWordNode();

        public static void Initialize(string[] words)
        {
            root = new DirtWordNode();
            int index = 0;
            foreach (string line in words)
            {
                string word = line.Trim();
                if (word.Length == 0)
                    continue;
                DirtWordNode node = root;
                for (int i = 0; i < word.Length; i++)
                    node = node.AppendChild(word[i], i == word.Length - 1);
                node.CanTerminate = true;
                node.Index = index++;
            }
        }
    }
}
