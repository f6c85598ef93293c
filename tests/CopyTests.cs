/*
 * Checks that DeepCopyClone yields an equal but separate object graph and rejects types without
 * [Serializable].
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Xunit;

namespace Fenvarex.Bm3.General.Tests {
    public class CopyTests {
        [Serializable]
        class Node {
            public List<string> Names = new List<string> { "a", "b" };
        }

        class NotSerializable {
        }

        [Fact]
        public void DeepCopyEqualsTheSourceAndSharesNothing () {
            var node = new Node ();
            var copy = Copy.DeepCopyClone (node);
            // The list is a new instance with the same items, so editing the copy leaves the
            // source intact.
            Assert.NotSame (node.Names, copy.Names);
            Assert.Equal (node.Names, copy.Names);
        }

        [Fact]
        public void DeepCopyOfATypeThatIsNotSerializableThrows () {
            Assert.Throws<SerializationException> (() => Copy.DeepCopyClone (new NotSerializable ()));
        }
    }
}
