/*
 * Wraps a queue of command lines with a Depth value, the tab count of the first indented line when
 * requested and 1 otherwise. Dequeue and Peek pass straight through to Queue<string>, so both
 * throw on an empty queue.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mystic.Chat.Command {
    public class DepthQueue {
        private Queue<string> queue;

        public DepthQueue() {
            queue = new Queue<string>();
            Depth = 1;
        }

        public DepthQueue(Queue<string> nextCommands, bool calculateDepth = false) {
            queue = new Queue<string>(nextCommands);
            // Depth is computed only when requested; otherwise, as in the empty constructor, it is
            // 1.
            if (calculateDepth) Depth = FindDepth();
            else this.Depth = 1;
        }

        public uint Depth { get; private set; }

        public string Dequeue() {
            return queue.Dequeue();
        }

        public string Peek() {
            return queue.Peek();
        }

        public int Size() {
            return queue.Count;
        }

        private uint FindDepth() {
            // Lines without tabs are skipped, and the first tabbed line's count is the depth: for
            // lines "a" and "\t\tb" the result is 2. An empty or untabbed queue gives 1.
            uint tabCount = 1;
            foreach (var content in queue) {
                var currentTab = (uint) content.Count(ch => ch == '\t');
                if (currentTab > 0) {
                    tabCount = currentTab;
                    break; // ends loop once found
                }
            }

            return tabCount;
        }
    }
}
