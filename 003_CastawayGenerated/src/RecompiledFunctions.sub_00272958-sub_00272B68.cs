/*
 * Two routines that run against an emulated register file (`ctx`) and guest memory (`ram`).
 * Arguments arrive in registers 4 and 5 and results leave in register 2. Each routine saves the
 * registers it uses in a frame below register 29 and returns through `RuntimeDispatcher.OnReturn`.
 * `sub_00272958` searches a doubly linked list for a key, moves the matching entry to the front,
 * and then resolves and validates an object cached in that entry. `sub_00272B68` initialises a
 * record: it builds a chain of sixteen 40-byte nodes, fills a 16-byte block inside the record, and
 * registers the record with a lazily created shared object.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a list record in register 4 and a key in register 5. Returns 0 when no entry
        /// matches. Otherwise it returns either the object cached at entry+24 or the fallback word
        /// at record+12. In the list, entry+0 links backwards, entry+4 links forwards, entry+8
        /// holds the compared key, record+0 is the head and record+4 is the tail.
        /// </summary>
        public static unsafe void sub_00272958(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address, the body is skipped
            // and no frame is pushed.
            if (RuntimeDispatcher.CheckEntry(0x00272958u, ctx, ram))
                return;
            // Reserves 64 bytes. Registers 16, 17 and 18 get 16 bytes each at +48, +32 and +16,
            // and the return address goes at +0. The epilogue reads them back from the same
            // offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            // The key and the record are copied into saved registers because the comparison and
            // lookup calls below may overwrite registers 4 and 5.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // Starts the walk at the head word. An empty list (head 0) leaves the loop at once
            // with register 2 set to 0.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            bool found = false;
            while (true)
            {
                bool atEnd = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 2 is cleared on every pass, so leaving through the end-of-list branch
                // returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (atEnd)
                    break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                // An exact pointer match skips the comparison call.
                if (ctx->GetU64(4) == ctx->GetU64(17))
                {
                    found = true;
                    break;
                }
                // Otherwise the entry's key and the search key go to `sub_0047C808`, and a zero
                // result counts as a match. For example, if entry+8 holds a different pointer but
                // `sub_0047C808` returns 0, the loop still stops on this entry.
                ctx->SetU64(31, 0x00272994u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0047C808(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    found = true;
                    break;
                }
                // Follows the forward link at +4. A 0 there ends the walk on the next pass.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
            if (found)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                // Move-to-front step. An entry that is already the head is left where it is, so
                // its back link is never read.
                if (ctx->GetU64(16) != ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    if (ctx->GetU64(16) != ctx->GetU64(2))
                    {
                        // Middle entry: the next entry's back link (its +0) now points to this
                        // entry's predecessor.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        uint v19 = ctx->GetU32(2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), v19);
                    }
                    else
                    {
                        // Tail entry: the record's tail word moves back to the predecessor.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        uint v18 = ctx->GetU32(2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, v18);
                    }
                    // In both cases the predecessor's forward link now points to this entry's
                    // successor. That successor is whatever the tail's own forward word holds.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    uint v20 = ctx->GetU32(2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, v20);
                    uint zero = ctx->GetU32(0);
                    // The entry is relinked as the new head. Its back link is cleared, its forward
                    // link takes the old head, and the old head's back link points to it before
                    // record+0 is overwritten. Writing record+0 earlier would lose the old head.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), zero);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    uint v21 = ctx->GetU32(2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, v21);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    uint v22 = ctx->GetU32(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), v22);
                    uint v23 = ctx->GetU32(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), v23);
                }
                // A matched entry is never 0 at this point. Register 2 is still cleared, so every
                // later path sets the return value explicitly.
                bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isNull)
                {
                    // A nonzero word at entry+28 forces the object to be looked up again.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    bool pending = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, 5832704);
                    bool load = true;
                    // With entry+28 clear, an object already cached at entry+24 is reused and
                    // entry+32 decides the next step. An empty cache falls through to the lookup.
                    if (!pending)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                            load = false;
                        }
                        else
                        {
                            ctx->SetS32(4, 5832704);
                        }
                    }
                    bool probe = true;
                    if (load)
                    {
                        // The lookup passes entry+12 and the sum 5832704 + -6384 = 5826320 to
                        // `sub_0040D9C0`.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->SetU64(31, 0x00272A1Cu);
                        ctx->SetS32(4, ctx->GetS32(4) + -6384);
                        sub_0040D9C0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        bool failed = ctx->GetU64(4) == ctx->GetU64(0);
                        // The result is cached at entry+24 even when it is 0. A 0 result skips all
                        // checks and returns the fallback word at record+12.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(4));
                        if (failed)
                        {
                            probe = false;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 68u));
                            // XOR with 2 tests whether the object's word at +68 equals 2. For
                            // example, 2 gives 0 and takes the else branch, while 3 gives 1.
                            ctx->SetU64(2, ctx->GetU64(2) ^ 2UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                // When the state is not 2, only the entry+28 flag is cleared.
                                // entry+32 is read back next, unchanged.
                                uint zero2 = ctx->GetU32(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, zero2);
                            }
                            else
                            {
                                // When the state is 2, `sub_00455638` is called with the object
                                // and the entry's byte at +16. Its result is stored at +40,
                                // entry+32 is set to 1, and entry+28 is cleared.
                                ctx->SetU64(31, 0x00272A40u);
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 16u));
                                sub_00455638(ctx, ram);
                                ctx->SetS32(3, 1);
                                uint v39 = ctx->GetU32(2);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, v39);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
                                uint zero3 = ctx->GetU32(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, zero3);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                        }
                    }
                    bool checkState = false;
                    if (probe)
                    {
                        // A zero entry+32 goes straight to the state check on the cached object.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                            checkState = true;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                            // A nonzero word at entry+40 leads to an indirect call on the object.
                            // A zero word means `sub_00455638` is called to fill it, and the
                            // fallback word is returned.
                            bool noHandle = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noHandle)
                            {
                                // The indirect call reads a table pointer from the object's first
                                // word. The table holds a signed 16-bit offset at +136, which is
                                // added to the object pointer to form the first argument, and a
                                // code address at +140. Registers 5, 6 and 7 and floating register
                                // 12 are passed as zero.
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                ctx->SetFpuBits(12, ctx->GetU32(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
                                uint v44 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x00272A8Cu);
                                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(v44, ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96u));
                                // Takes bit 2 of the object's word at +96 and stores it at
                                // entry+32. For example, 6 >> 2 = 1, and 1 & 1 = 1, so the bit is
                                // set.
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
                                // When the bit is set, the path does not reach the state check and
                                // returns the fallback word at record+12.
                                if (!flagSet)
                                {
                                    ctx->SetU64(31, 0x00272AACu);
                                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 16u));
                                    // When the bit is clear, `sub_004555B8` is called with the
                                    // object and the entry byte. Its result is kept at entry+36,
                                    // even when it is 0.
                                    sub_004555B8(ctx, ram);
                                    bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                                    uint v49 = ctx->GetU32(2);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, v49);
                                    // A nonzero result is handed to `sub_004127D8` together with
                                    // the same 5826320 value used by the lookup, plus two zero
                                    // arguments.
                                    if (!noResult)
                                    {
                                        ctx->SetS32(4, 5832704);
                                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(4) + -6384);
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x00272ACCu);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_004127D8(ctx, ram);
                                    }
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                    checkState = true;
                                }
                            }
                            else
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                ctx->SetU64(31, 0x00272AE0u);
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 16u));
                                sub_00455638(ctx, ram);
                                uint v61 = ctx->GetU32(2);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, v61);
                            }
                        }
                    }
                    if (checkState)
                    {
                        // Final check: an object whose word at +68 is not 2 is returned as is.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 68u));
                        ctx->SetU64(2, ctx->GetU64(2) ^ 2UL);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00272B08u);
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 16u));
                            // When the state is 2, `sub_00455638` must return nonzero and the
                            // object's byte at +88 must equal the entry byte. Only then is the
                            // cached object returned. Any other outcome yields record+12.
                            sub_00455638(ctx, ram);
                            bool noHandle2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (noHandle2)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                            }
                            else
                            {
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                ctx->SetFpuBits(12, ctx->GetU32(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
                                uint v57 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x00272B34u);
                                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(v57, ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                // Compares the entry's byte at +16 with the object's byte at
                                // +88. Only equality returns the object.
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 88u));
                                if (ctx->GetU64(2) != ctx->GetU64(3))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the lookup failed, the +96 bit was set, or entry+40 had to
                        // be filled. Each of these returns the fallback word.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    }
                }
            }
            // Restores the saved registers and the return address from the offsets used in the
            // prologue, then pops the 64 bytes before returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Initialises the record passed in register 4 and returns the same pointer in register 2.
        /// The work runs in four stages: set the header words, build a sixteen-node chain, fill the
        /// 16 bytes at +12, and register the record.
        /// </summary>
        public static unsafe void sub_00272B68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00272B68u, ctx, ram))
                return;
            // Reserves 144 bytes. Registers 16 to 21 are saved from +128 down to +48, the return
            // address is at +32, and +0 to +23 serve as scratch space.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 21976);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            ctx->SetS32(19, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            // Register 20 points at the scratch slot at sp+16, which receives the 8 bytes copied
            // further down.
            ctx->SetS32(20, ctx->GetS32(29) + 16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            ctx->SetS32(21, ctx->GetS32(3) + 22000);
            uint v21 = ctx->GetU32(2);
            // record+28 takes the address 4980736 + 21976. The header words +0, +4, +8, +12 and
            // +20 are then zeroed. Later stores overwrite +12 and +20.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, v21);
            // Register 17 counts down from 15 and the loop runs while it stays non-negative. That
            // gives sixteen passes, with values 15 to 0 before each decrement.
            ctx->SetS32(17, 15);
            uint zero = ctx->GetU32(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), zero);
            uint zero2 = ctx->GetU32(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, zero2);
            uint zero3 = ctx->GetU32(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, zero3);
            uint zero4 = ctx->GetU32(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, zero4);
            uint zero5 = ctx->GetU32(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, zero5);
            do
            {
                ctx->SetU64(31, 0x00272BD0u);
                ctx->SetS32(4, 40);
                // `sub_003C03B0` is called with 40 for each node. All ten words of the result are
                // then written: +36 receives 4980736 + 22000 and +0 to +32 are zeroed.
                sub_003C03B0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                uint v31 = ctx->GetU32(21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, v31);
                uint zero6 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), zero6);
                uint zero7 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, zero7);
                uint zero8 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, zero8);
                uint zero9 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, zero9);
                uint zero10 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, zero10);
                uint zero11 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, zero11);
                uint zero12 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, zero12);
                uint zero13 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, zero13);
                uint zero14 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, zero14);
                // record+8 was zeroed above, so the first node is stored there. Each later node is
                // linked after the previous one: the previous node's +4 points to the new node and
                // the new node's +0 points back. The chain ends with 0 at the last node's +4.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(3));
                    uint v42 = ctx->GetU32(18);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), v42);
                }
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                // Register 18 is the previous node for the next pass. It starts at 0, but the
                // record+8 test means that starting value is never dereferenced.
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            }
            while (ctx->GetS64(17) >= 0L);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(6, ctx->GetS32(2) + -1528);
            // The left/right load and store pairs copy the 8 bytes at 4980736 - 1528 to sp+16
            // without needing alignment on either side.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
            ctx->SetS32(3, 2621440);
            uint v46 = ctx->GetU32(16);
            // sp+8 holds the record pointer and sp+12 holds 2621440 - 23128 = 2598312. These
            // become record+20 and record+24.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, v46);
            ctx->SetS32(17, ctx->GetS32(3) + -23128);
            // For a non-null record, `sub_00463750` receives sp+0, the 8 bytes at sp+16, and a
            // length of 8. A null record instead sets only sp+0 to zero.
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00272C58u);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                uint v47 = ctx->GetU32(17);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, v47);
            }
            else
            {
                uint zero15 = ctx->GetU32(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), zero15);
                uint v48 = ctx->GetU32(17);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, v48);
            }
            // sp+0 to sp+15 are moved as two unaligned doublewords into record+12 to record+27.
            // Register 17 already points at record+12 for the registration call below.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 12u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 27u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 20u);
            // The word at 4784128 + 12096 holds a shared object. It is created only when the word
            // is zero: 16 bytes come from `sub_003C03B0`, are passed to `sub_00280568`, and that
            // call's result is stored in the word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12096u));
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x00272C9Cu);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x00272CA4u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                uint v52 = ctx->GetU32(2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12096u, v52);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12096u));
            ctx->SetS32(7, 4980736);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + -1520);
            ctx->SetU64(31, 0x00272CC0u);
            ctx->SetS32(5, 75);
            // The shared object is called through `sub_002806D8` with the value 75, the record's
            // 16-byte block at +12, and the address 4980736 - 1520.
            sub_002806D8(ctx, ram);
            // The result is the record pointer, placed in register 2 before the saved registers
            // are restored and the 144-byte frame is released.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
