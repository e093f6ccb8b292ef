/*
 * Two routines that operate on the CPU register state in ctx and the memory in ram, following the
 * MIPS convention: arguments in registers 4 to 7, result in register 2, stack pointer in 29,
 * return address in 31, and register 0 read as zero, so adding it is a plain move. Each routine
 * starts with RuntimeDispatcher.CheckEntry and leaves through OnReturn to the address in register
 * 31. sub_002B3FA0 builds a record on its stack from its three arguments and from a value picked
 * by a type word. If a bit in a flag byte of a looked-up object is still clear, it sets the bit,
 * copies the record into a new object and stores a reference in an 8-byte slot table, returning 1;
 * otherwise it returns 0. sub_002B41C0 fills a 16-byte record at the address in its first
 * argument, from either one product or a sum of products over a run of 8-byte entries, and returns
 * that address.
 */
namespace Castaway.Generated;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes three arguments in registers 4, 5 and 6 and keeps them in registers 17, 16 and 18 for
    /// the whole body, so the old values of those registers are saved in the frame first and
    /// reloaded at the end.
    /// </summary>
    public static unsafe void sub_002B3FA0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the dispatcher has taken over this entry and none of the
        // body runs.
        if (RuntimeDispatcher.CheckEntry(0x002B3FA0, ctx, ram)) return;
        // Opens a 160-byte frame: offsets 0 to 95 hold locals and 96 to 159 hold saved registers;
        // the matching +160 before the return must stay in step with this.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -160));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 128), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 144), ctx->GetVec(16));
        ctx->SetU64(17, (ulong)(((ulong)(ctx->GetU64(4)) + ((ulong)(ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 112), ctx->GetVec(18));
        ctx->SetU64(16, (ulong)(((ulong)(ctx->GetU64(5)) + ((ulong)(ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29)) + 96), ctx->GetU64(31));
        ctx->SetU64(18, (ulong)(((ulong)(ctx->GetU64(6)) + ((ulong)(ctx->GetU64(0))))));
        // A fixed return address goes into register 31 before each call, because the callee
        // returns to it; the old value of register 31 was saved at offset 96.
        ctx->SetU64(31, 2834376UL);
        // The frame base is passed as the argument, so sub_0017B428 works on the local record at
        // offset 0, and the stores that follow fill later words of that record.
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(29)) + ((ulong)(ctx->GetU64(0))))));
        sub_0017B428(ctx, ram);
        ctx->SetS32(3, 2883584);
        // Record offsets 4, 8 and 12 get zero, the low 32 bits of the first argument, and a
        // constant built in two steps.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 4), ctx->GetU32(0));
        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + -1992));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 8), ctx->GetU32(17));
        bool L_0002B3FF4 = ((ulong)(ctx->GetU64(16))) == ((ulong)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 12), ctx->GetU32(3));
        // With a nonzero second argument, record offsets 28 and 24 take its words at +4 and +20.
        // Without one, offset 28 is zero and offset 24 takes a value reached through three chained
        // loads that start at a fixed global address.
        if (!L_0002B3FF4) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 4))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 20))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 28), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 24), ctx->GetU32(3));
        } else {
            // The word at the fixed address is a pointer, whose first word is another pointer,
            // whose first word is the value stored.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 20152))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3))))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4))))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 28), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 24), ctx->GetU32(2));
        }
        bool L_0002B4040_val = ((ulong)(ctx->GetU64(16))) == ((ulong)(ctx->GetU64(0)));
        // Register 2 defaults to zero and becomes the argument of sub_0017B808 below, so every
        // path that picks no value passes zero.
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + ((ulong)(ctx->GetU64(0))))));
        if (!L_0002B4040_val) {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
            // The type word at offset 0 of the second argument must be below 5 as an unsigned
            // number, so negative values also take the zero path.
            ctx->SetU64(2, (ulong)((((ulong)(ctx->GetU64(3))) < 5UL) ? 1 : 0));
            bool L_0002B406C = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
            ctx->SetS32(2, 5046272);
            if (!L_0002B406C) {
                // Indexes a table of 4-byte code addresses: for type 3 the shift gives 12, and the
                // word 12 bytes past the table base is the target matched below.
                ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) << 2));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + -10304));
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + ((int)(ctx->GetS32(2)))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3))))));
                // Each case matches one table entry. Any other target is handed to JumpIndirect,
                // which ends this call without running the epilogue below.
                switch (ctx->GetU32(4))
                {
                    // Passes the word at +20 of the second argument to sub_002E8AE0 and uses the
                    // result in register 2.
                    case 2834492u:
                        ctx->SetU64(31, 2834500UL);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 20))));
                        sub_002E8AE0(ctx, ram);
                        break;
                    // Reads the word at +4 of the object pointed to by +20, or gives zero when
                    // that pointer is zero.
                    case 2834508u:
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 20))));
                        bool L_002B4134_val = ((ulong)(ctx->GetU64(5))) == ((ulong)(ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + ((ulong)(ctx->GetU64(0))))));
                        if (!L_002B4134_val) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5)) + 4))));
                        }
                        break;
                    // Same as the previous case, but reads offset 0 of that object.
                    case 2834528u:
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 20))));
                        bool L_0002B4170_val = ((ulong)(ctx->GetU64(5))) == ((ulong)(ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + ((ulong)(ctx->GetU64(0))))));
                        if (!L_0002B4170_val) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5))))));
                        }
                        break;
                    // This target yields zero.
                    case 2834548u:
                        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + ((ulong)(ctx->GetU64(0))))));
                        break;
                    default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                }
            } else {
                ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + ((ulong)(ctx->GetU64(0))))));
            }
        }
        ctx->SetU64(31, 2834560UL);
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(2)) + ((ulong)(ctx->GetU64(0))))));
        // The value chosen above is the argument; the result is kept at record offset 32.
        sub_0017B808(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 32), ctx->GetU32(2));
        bool L_0002B41B8 = ((ulong)(ctx->GetU64(18))) == ((ulong)(ctx->GetU64(0)));
        // The low 32 bits of the third argument are written at offset 244 of the first argument;
        // sub_002B41C0 reads the same offset of its second argument to choose its path.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17)) + 244), ctx->GetU32(18));
        // Record offset 20 is a flag: 1 when the third argument is zero, 0 otherwise.
        if (!L_0002B41B8) {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 20), ctx->GetU32(0));
        } else {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 20), ctx->GetU32(2));
        }
        bool L_002B41D4_val = ((ulong)(ctx->GetU64(18))) == ((ulong)(ctx->GetU64(0)));
        // The word written at +184 of the object found at +576 of the first argument is 5 when the
        // third argument is nonzero and 8 when it is zero; both branches load the same pointer.
        ctx->SetS32(2, 5);
        if (!L_002B41D4_val) {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 576))));
        } else {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 576))));
            ctx->SetS32(2, 8);
        }
        ctx->SetU64(31, 2834620UL);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3)) + 184), ctx->GetU32(2));
        // The result of sub_00177FC8 goes into register 17. Together with the word reloaded from
        // record offset 4 into register 16, it forms the two arguments of sub_00178038.
        sub_00177FC8(ctx, ram);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)) + 4))));
        ctx->SetU64(17, (ulong)(((ulong)(ctx->GetU64(2)) + ((ulong)(ctx->GetU64(0))))));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(17)) + ((ulong)(ctx->GetU64(0))))));
        ctx->SetU64(31, 2834640UL);
        ctx->SetU64(5, (ulong)(((ulong)(ctx->GetU64(16)) + ((ulong)(ctx->GetU64(0))))));
        sub_00178038(ctx, ram);
        // A nonzero result from sub_00178038 leads to a bit test on the byte at offset 60; a zero
        // result skips to returning 0.
        bool L_0002B4230 = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, 1);
        bool L_0002B4254 = false;
        if (!L_0002B4230) {
            ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(17)) + 60))));
            // Builds a one-byte mask from the index: index 3 gives 8, while index 9 gives 512,
            // which & 255 turns into 0, so the bit reads as clear and the byte is left unchanged.
            ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << ((int)((uint)(ctx->GetU32(16)) & 31))));
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(2)) & ((ulong)255UL))));
            ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(4)) & ((ulong)(ctx->GetU64(2))))));
            // The flag is true when the bit was clear; register 2 now holds the byte with the bit
            // set, and it is written back only on that path.
            L_0002B4254 = ((ulong)(ctx->GetU64(3))) == ((ulong)(ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(2)) | ((ulong)(ctx->GetU64(4))))));
        }
        if (L_0002B4254) {
            ctx->SetS32(4, 36);
            ctx->SetU64(31, 2834692UL);
            // Sets the bit before the new object is obtained, so a later call that reaches the
            // same object and index finds the bit set and returns 0.
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(17)) + 60), (byte)(ctx->GetU32(2)));
            // sub_003C03B0 is called with 36 in register 4, and its result is passed to
            // sub_0017B428, the routine that earlier prepared the stack record.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2834700UL);
            ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(2)) + ((ulong)(ctx->GetU64(0))))));
            sub_0017B428(ctx, ram);
            // The word at +16 of the new object is saved at record offset 48 because the 32-byte
            // copy below overwrites it; it is written back afterwards.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 16))));
            ctx->SetS32(6, (int)((int)(ctx->GetU32(16)) << 3));
            ctx->SetS32(7, 1);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 48), ctx->GetU32(3));
            // Each left/right load or store pair moves one 64-bit doubleword, so the four pairs
            // copy record bytes 0 to 31 into the new object.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(29)) + 7)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(29)))));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(((uint)(ctx->GetU32(29)) + 15)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(((uint)(ctx->GetU32(29)) + 8)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(((uint)(ctx->GetU32(29)) + 23)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(((uint)(ctx->GetU32(29)) + 16)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(((uint)(ctx->GetU32(29)) + 31)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(((uint)(ctx->GetU32(29)) + 24)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(2)) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(2)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(((uint)(ctx->GetU32(2)) + 15)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(((uint)(ctx->GetU32(2)) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(((uint)(ctx->GetU32(2)) + 23)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(((uint)(ctx->GetU32(2)) + 16)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(((uint)(ctx->GetU32(2)) + 31)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(((uint)(ctx->GetU32(2)) + 24)));
            // Record offset 32, which holds the sub_0017B808 result, goes to offset 32 of the new
            // object.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)) + 32))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2)) + 32), ctx->GetU32(3));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)) + 48))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2)) + 16), ctx->GetU32(4));
            // The slot address is the table at offset 44 of the looked-up object plus the index
            // times 8; for index 3 that is 24 bytes in.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 44))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 64), ctx->GetU32(5));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + ((int)(ctx->GetS32(6)))));
            // Builds an 8-byte pair at frame offset 64 holding the new object's first word and its
            // address, then copies the pair into the slot; the same pair is also written at
            // offsets 80 and 84.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 68), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 80), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 84), ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(29)) + 71)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(29)) + 64)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(3)) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(3)))));
        } else {
            // Register 7 carries the result: 1 after a new object was stored in the slot, 0
            // otherwise.
            ctx->SetU64(7, (ulong)(((ulong)(ctx->GetU64(0)) + ((ulong)(ctx->GetU64(0))))));
        }
        ctx->SetS32(3, 4915200);
        // Restores the three saved registers and register 31 from the offsets used at entry,
        // before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 144)));
        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + 5848));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 112)));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(7)) + ((ulong)(ctx->GetU64(0))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)) + 96)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 16), ctx->GetU32(3));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 160));
        // Returns through the dispatcher to the address reloaded into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Writes a 16-byte record of four words to the address in register 4 and returns that address
    /// in register 2. Register 5 supplies an object, and register 6 an optional source object.
    /// </summary>
    public static unsafe void sub_002B41C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002B41C0, ctx, ram)) return;
        // Sets defaults in a 16-byte frame: words 0, 1 and 3 are zero and word 2 is minus one.
        // These defaults are copied out unchanged when the source is zero.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -16));
        ctx->SetS32(2, -1);
        ctx->SetU64(9, (ulong)(((ulong)(ctx->GetU64(4)) + ((ulong)(ctx->GetU64(0))))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 8), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 4), ctx->GetU32(0));
        bool L_002B4210 = ((ulong)(ctx->GetU64(6))) == ((ulong)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 12), ctx->GetU32(0));
        if (!L_002B4210) {
            // Word 3 takes the source's word at +16. The word at +244 of the register 5 object
            // chooses between a single product and a summed range.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)) + 16))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5)) + 244))));
            bool L_002B4224 = ((ulong)(ctx->GetU64(3))) == ((ulong)(ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 12), ctx->GetU32(2));
            if (!L_002B4224) {
                // Single product: word 1 is the source word at +20, word 2 is the multiplier at
                // +568 of the register 5 object, and word 0 is the magnitude of the low 32 bits of
                // their signed product; for example, -3 and 4 give -12, stored as 12.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)) + 20))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5)) + 568))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 4), ctx->GetU32(2));
                var result = ((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3)));
                // LO and HI receive the sign-extended low and high halves of the 64-bit product;
                // only the low half feeds the result.
                ctx->LO = (ulong)(int)(result);
                ctx->HI = (ulong)(int)((ulong)(result >> 32));
                ctx->SetS32(2, (int)(result));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 8), ctx->GetU32(3));
                // Register 2 was set from a 32-bit value, so the 64-bit sign test matches the
                // 32-bit sign. int.MinValue negated wraps to itself and stays negative.
                if (((long)(ctx->GetS64(2))) < ((long)(ctx->GetS64(0)))) {
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(0)) - (int)(ctx->GetS32(2))));
                }
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU32(2));
            } else {
                // Range path: register 8 is the pointer cell read through the same fixed global
                // address as in sub_002B3FA0, and its current value is an array of 4-byte
                // pointers.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 20152))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(8))))));
                bool L_002B4284 = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(((ulong)(ctx->GetU64(0)) + ((ulong)(ctx->GetU64(0))))));
                if (!L_002B4284) {
                    // The uint addition wraps, so this reads the word 4 bytes before the array as
                    // the entry count. A null array gives a count of zero, which excludes every
                    // index.
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 4294967292))));
                }
                // Offsets 24 and 28 of the source mark the start and end of a run of 8-byte
                // entries, each an index word followed by a weight word; an empty run leaves the
                // defaults.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)) + 28))));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)) + 24))));
                bool L_002B42A8 = ((ulong)(ctx->GetU64(6))) == ((ulong)(ctx->GetU64(2)));
                if (!L_002B42A8) {
                    ctx->SetU64(10, (ulong)(((ulong)(ctx->GetU64(2)) + ((ulong)(ctx->GetU64(0))))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6))))));
                    // The cursor advances 8 bytes per pass and the loop stops only when it equals
                    // the end exactly, so the end must be the start plus a multiple of 8.
                    while (true) {
                        // The comparison is signed: an index that is negative or not below the
                        // count skips the entry, and so does a null array slot.
                        ctx->SetU64(2, (ulong)((((long)(ctx->GetS64(3))) < ((long)(ctx->GetS64(7)))) ? 1 : 0));
                        bool L_002B42C8 = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
                        ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) << 2));
                        if (!L_002B42C8) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(8))))));
                            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
                            bool L_002B42EC = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
                            // Word 0 is reloaded on each pass because the running sum is kept in
                            // memory, not in a register.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29))))));
                            if (!L_002B42EC) {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
                                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)) + 4))));
                                // Adds the looked-up object's first word times the entry's weight
                                // to word 0, and the weight alone to word 1. For example, entries
                                // (0, 2) and (1, 3) with values 10 and 20 give word 0 = 80 and
                                // word 1 = 5.
                                var product = ((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(5)));
                                ctx->LO = (ulong)(int)(product);
                                ctx->HI = (ulong)(int)((ulong)(product >> 32));
                                ctx->SetS32(2, (int)(product));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)) + 4))));
                                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(2))));
                                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)) + 4))));
                                ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(ctx->GetS32(2))));
                                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 4), ctx->GetU32(4));
                            }
                        }
                        ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 8));
                        bool L_002B430C = ((ulong)(ctx->GetU64(6))) == ((ulong)(ctx->GetU64(10)));
                        if (L_002B430C) break;
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6))))));
                    }
                }
            }
        }
        // Copies the four frame words to the caller's buffer as two doublewords and returns the
        // buffer address.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(29)) + 7)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(29)))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(29)) + 15)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(29)) + 8)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(9)) + 7)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(((uint)(ctx->GetU32(9)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(9)) + 15)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(((uint)(ctx->GetU32(9)) + 8)));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(9)) + ((ulong)(ctx->GetU64(0))))));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
