/*
 * Keeps a single, lazily created queue of Comment objects. The parser fills it while reading
 * comments and empties it with Clear before each parse, and the transformer drains it through
 * GetQueue.
 */
using System.Collections.Generic;

namespace Vallerel.Misc.VBS
{
    class CommentQueue
    {
        private static CommentQueue commentQueue;

        public static CommentQueue GetCommentQueue() {
            if (commentQueue == null) { 
                commentQueue = new CommentQueue();
            }
            return commentQueue;
        }

        private Queue<Comment> comments = new Queue<Comment>();

        private CommentQueue() {}

        public Queue<Comment> GetQueue() {
            return this.comments;
        }

        public void Enqueue(string comment, int line, int column = 0)
        {
            this.comments.Enqueue(new Comment(comment, line, column));    
        }

        public void Clear() {
            this.comments.Clear();
        }
    }
}
