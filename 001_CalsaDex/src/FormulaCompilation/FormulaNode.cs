/*
 * Turns a tree of formula tokens into a flat postfix array, writing each node's children before
 * its own token. Each node computes its total slot count when it is built, so Flatten can size the
 * stream once, exactly. IF nodes are laid out differently. A slot is reserved after the condition
 * and after each branch, and the branch is written. Each reserved slot is then filled with an
 * attribute token whose data holds a skip distance, taken from the Size of the tokens already
 * written. The IF function token comes last.
 */
using System;
using System.Runtime.CompilerServices;
using ExcelManager.NS3Level1.NS5Level2.NS4Level3;
using ExcelManager.NS3Level1.NS5Level2.NS4Level3.NS3Level4;

namespace FormulaCompilation
{
    internal class FormulaNode
    {
        public FormulaNode(Ptg token, FormulaNode[] children)
        {
            this.token = token;
            this.children = children;
            this.isIf = FormulaNode.IsIf(token);
            // Counts this node's own token plus every descendant. For IF, one extra slot per child
            // holds the attribute tokens. For example, an IF with condition, true and false leaves
            // gives 1 + 3 + 3 = 7.
            int count = 1;
            for (int i = 0; i < children.Length; i++)
            {
                count += children[i].GetTokenCount();
            }
            if (this.isIf)
            {
                count += children.Length;
            }
            this.tokenCount = count;
        }

        private int GetTokenCount()
        {
            return this.tokenCount;
        }

        public static Ptg[] Flatten(FormulaNode root)
        {
            // The stream length is the precomputed count, so the walk has to fill every slot,
            // reserved IF slots included, for Result to hold no nulls.
            FormulaNode.TokenStream stream = new FormulaNode.TokenStream(root.GetTokenCount());
            root.CollectPtgs(stream);
            return stream.Result;
        }

        private void CollectPtgs(FormulaNode.TokenStream stream)
        {
            if (FormulaNode.IsIf(this.GetToken()))
            {
                this.CollectIfPtgs(stream);
                return;
            }
            FormulaNode[] nodes = this.GetChildren();
            for (int i = 0; i < nodes.Length; i++)
            {
                nodes[i].CollectPtgs(stream);
            }
            stream.Add(this.GetToken());
        }

        private void CollectIfPtgs(FormulaNode.TokenStream stream)
        {
            FormulaNode[] nodes = this.GetChildren();

            nodes[0].CollectPtgs(stream);
            // Reserves the conditional attribute's slot without writing it, so the true branch is
            // added right after it.
            int ifAttrIndex = stream.NextIndex();

            nodes[1].CollectPtgs(stream);
            int skipAfterTrueIndex = stream.NextIndex();
            // The true branch fills the slots between the two reserved ones. Any nested IF inside
            // it has already filled its own reserved slots before returning, so every slot summed
            // here holds a token with a Size.
            int trueSize = stream.SizeBetween(ifAttrIndex + 1, skipAfterTrueIndex);

            AttrPtg ifAttr = new AttrPtg();
            ifAttr.IsOptimizedIf = true;
            AttrPtg skipAfterTrue = new AttrPtg();
            skipAfterTrue.IsGoto = true;

            if (nodes.Length > 2)
            {
                nodes[2].CollectPtgs(stream);
                int skipAfterFalseIndex = stream.NextIndex();

                AttrPtg skipAfterFalse = new AttrPtg();
                skipAfterFalse.IsGoto = true;

                int falseSize = stream.SizeBetween(skipAfterTrueIndex + 1, skipAfterFalseIndex);

                // Worked case: a true branch of 7 bytes and a false branch of 5 give ifAttr 11,
                // skipAfterTrue 5 + 4 + 4 - 1 = 12 and skipAfterFalse 3.
                ifAttr.Data = (short)(trueSize + 4);
                skipAfterTrue.Data = (short)(falseSize + 4 + 4 - 1);
                skipAfterFalse.Data = 3;

                stream.SetPlaceholder(ifAttrIndex, ifAttr);
                stream.SetPlaceholder(skipAfterTrueIndex, skipAfterTrue);
                stream.SetPlaceholder(skipAfterFalseIndex, skipAfterFalse);
            }
            else
            {
                // Without a false branch, ifAttr still skips the true branch plus 4, and the goto
                // after it gets 3.
                ifAttr.Data = (short)(trueSize + 4);
                skipAfterTrue.Data = 3;

                stream.SetPlaceholder(ifAttrIndex, ifAttr);
                stream.SetPlaceholder(skipAfterTrueIndex, skipAfterTrue);
            }

            // The IF function token follows every reserved and branch slot, so it is the last of
            // this node's slots.
            stream.Add(this.GetToken());
        }

        /// <summary>
        /// True only for a variable-argument function token whose name equals the registry's IF
        /// name; every other token kind gives false.
        /// </summary>
        private static bool IsIf(Ptg token)
        {
            FuncVarPtg function = token as FuncVarPtg;
            return function != null && FunctionMetadataRegistry.FUNCTION_NAME_IF.Equals(function.Name);
        }

        [SpecialName]
        public Ptg GetToken()
        {
            Ptg result = this.token;
            return result;
        }

        [SpecialName]
        public FormulaNode[] GetChildren()
        {
            FormulaNode[] result = this.children;
            return result;
        }

        static FormulaNode()
        {
            FormulaNode.EmptyNodes = new FormulaNode[]
            {

            };
        }

        /// <summary>
        /// Shared zero-length child array; a node built with it counts as a single token.
        /// </summary>
        public static FormulaNode[] EmptyNodes;

        private Ptg token;

        private FormulaNode[] children;

        private bool isIf;

        private int tokenCount;

        /// <summary>
        /// Fixed-size slot array with a write position. NextIndex skips a slot and leaves it null
        /// so SetPlaceholder can fill it later, while Add writes at the current position.
        /// </summary>
        private class TokenStream
        {
            public TokenStream(int size)
            {
                this.tokens = new Ptg[size];
                this.position = 0;
            }

            /// <summary>
            /// Sums Size over slots from start up to, but not including, end; for example, start 3
            /// and end 3 give 0.
            /// </summary>
            public int SizeBetween(int start, int end)
            {
                int num = 0;
                int i = start;
                while (i < end)
                {
                    num += this.tokens[i].Size;
                    i++;
                }
                return num;
            }

            public int NextIndex()
            {
                int num = this.position;
                this.position = num + 1;
                return num;
            }

            public void Add(Ptg token)
            {
                // Rejects a null token with ArgumentException, since a null slot is what
                // SetPlaceholder treats as still free.
                if (token == null)
                {
                    int num = -63998390;
                    num <<= 3;
                    num ^= -512094496;
                    string id = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(num);
                    throw new ArgumentException(id);
                }
                this.tokens[this.position] = token;
                this.position++;
            }

            public void SetPlaceholder(int index, Ptg token)
            {
                // Throws InvalidOperationException naming the index if the slot already holds a
                // token, so each reserved slot is filled only once.
                if (this.tokens[index] != null)
                {
                    int first = -1314820536;
                    int num = -1314860376;
                    int num2 = first ^ num;
                    string id = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(num2);
                    int num3 = -2119952576;
                    num = 1272256115;
                    int num4 = num3 - num;
                    num = 902789349;
                    num2 = (num4 ^ num);
                    string id2 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(num2);
                    throw new InvalidOperationException(id + index + id2);
                }
                this.tokens[index] = token;
            }

            public Ptg[] Result
            {
                get
                {
                    Ptg[] result = this.tokens;
                    return result;
                }
            }

            private Ptg[] tokens;

            private int position;
        }
    }
}
