/*
 * Looks up a key among the 36-byte records of a table. Depending on the result, it either hands
 * the object in register 4 to sub_001F9608, or bumps the object's first byte, builds an entry and
 * appends it to a pointer array inside the object. Both methods work on emulated registers in ctx,
 * indexed by register number, and on guest memory through Ps2Memory. Callee registers are saved in
 * a frame addressed by register 29. The result goes in register 2: 1 when either path ran, 0 when
 * the object's first byte was already 32 or more. sub_001F9798 takes the key directly in register
 * 5, while sub_001F9908 reads it through a pointer chain and also reports the new array index to
 * sub_0024E658.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a key in register 5. A nonzero 16-bit field in the
    /// key's record sends the object to sub_001F9608. Otherwise, while the object's first byte is
    /// below 32, it increments that byte, builds an entry with sub_003C03B0 and sub_001FB930,
    /// appends the entry and calls sub_001F9AC0.
    /// </summary>
    public static void sub_001F9798(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once, before touching the frame or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x001F9798u, ctx, ram)) return;
        // Reserves a 64-byte frame; l_4 reads the saved values back at the same offsets (48, 32,
        // 16) and then adds 64, so any new saved slot must fit inside and be restored there too.
        ctx->s32[(29)] = (int)((ctx->s32[(29)]) + (-64));
        // The full 128-bit contents of registers 16 and 17 are saved, because both are overwritten
        // with the arguments and are needed again by the caller.
        Ps2Memory.Write128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(48)), ctx->vec[((16)&31)]);
        Ps2Memory.Write128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(32)), ctx->vec[((17)&31)]);
        (ctx)->u64[(16)] = ((ulong)((ctx)->u64[(4)]) + (ulong)((ctx)->u64[(0)]));
        // Register 31 is saved because each call below first loads a new value into it; the saved
        // copy is what OnReturn receives at the end.
        Ps2Memory.Write64(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(16)), (ctx)->u64[((31)&31)]);
        (ctx)->u64[(17)] = ((ulong)((ctx)->u64[(5)]) + (ulong)((ctx)->u64[(0)]));
        {
            // Adding register 0 to itself clears a register throughout, relying on register 0
            // holding zero. Register 2 is cleared before the branch, so a zero key reaches l_2
            // with 0 and then takes the byte-counter path.
            bool __cond = (ctx)->u64[(17)] == (ulong)((ctx)->u64[(0)]);
            (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
            if (!__cond)
            {
                (ctx)->s32[(2)] = 5308416;
                (ctx)->s32[(5)] = 4980736;
                // The large unsigned offset wraps around in 32-bit addition, so this reads a word
                // below the base built in register 2. That word is a pointer, and its field at
                // offset 1736 becomes the first argument to sub_00455030.
                ctx->s32[(3)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(4294944412u)));
                (ctx)->s32[(5)] = (int)((ctx->s32[(5)]) + (-27976));
                (ctx)->u64[(31)] = 2070480u;
                ctx->s32[(4)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])) + ((uint)(1736u)));
                // Registers 4 and 5 are the arguments just prepared; the result in register 2 is
                // tested for zero next.
                sub_00455030(ctx,ram);
                {
                    // A zero result means there is no table to search, so register 2 is cleared
                    // and control goes to l_2 as if no record matched.
                    bool __cond_1 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
                    if (!__cond_1)
                    {
                        // The table's word at offset 12 is the record count that bounds the search
                        // loop.
                        ctx->s32[(3)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(12u)));
                        goto l_1;
                    }
                    
                    (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                    goto l_2;
                }
                // Reached only from the loop on a match, with register 4 on the matching record;
                // its unsigned halfword at offset 12 becomes the value tested at l_2.
                l_0:
                ctx->u32[(2)] = (uint)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(4)])) + ((uint)(12u)));
                goto l_2;
                l_1:
                {
                    // A zero count skips the loop and leaves register 2 cleared; register 5 is
                    // reset here as the loop index.
                    bool __cond_2 = (ctx)->u64[(3)] == (ctx)->u64[(0)];
                    (ctx)->u64[(5)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                    if (!__cond_2)
                    {
                        // The word at offset 4 is the address of the first record. Registers 3 and
                        // 4 both start there and advance together by 36 bytes: register 3 for
                        // reading the key, register 4 for l_0.
                        ctx->s32[(4)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(4u)));
                        (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(3)]) + (ulong)((ctx)->u64[(0)]));
                        (ctx)->u64[(3)] = ((ulong)((ctx)->u64[(4)]) + (ulong)((ctx)->u64[(0)]));
                        {
                            bool __cond_3;
                            // The index is incremented before the bound test, so the loop reads
                            // exactly count records when nothing matches. Example: count 3 with a
                            // match in the second record jumps to l_0 with register 4 at base +
                            // 36, so the halfword read is at base + 48.
                            do
                            {
                                ctx->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])));
                                // Each record's first word is compared with the key kept in
                                // register 17.
                                bool __cond_4 = (ctx)->u64[(2)] == (ctx)->u64[(17)];
                                (ctx)->s32[(5)] = (int)((ctx->s32[(5)]) + (1));
                                if (__cond_4)
                                {
                                    goto l_0;
                                }
                                
                                (ctx)->s32[(3)] = (int)((ctx->s32[(3)]) + (36));
                                (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(5)]) < (ulong)((ctx)->u64[(6)])) ? 1ul : 0ul;
                                // The loop continues while the unsigned index is below the count;
                                // after the last record it falls out and register 2 is cleared.
                                __cond_3 = !((ctx)->u64[(2)] == (ctx)->u64[(0)]);
                                (ctx)->s32[(4)] = (int)((ctx->s32[(4)]) + (36));
                            } while(__cond_3);
                        }
                    }
                    
                    (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                }
            }
        }
        
        // Shifting left 16 and then arithmetic-right 16 sign-extends the low halfword, so only
        // those 16 bits decide the branch. For example, 0xFFFF becomes -1 (nonzero) and 0 stays 0.
        l_2:
        (ctx)->s32[(2)] = (int)((ctx->s32[(2)]) << (16));
        (ctx)->s32[(5)] = ((int)((ctx)->s32[(2)])) >> ((int)16);
        {
            // Register 4 gets the object pointer before the test, so whichever branch follows
            // passes it as the first argument.
            bool __cond_5 = (ctx)->u64[(5)] == (ulong)((ctx)->u64[(0)]);
            (ctx)->u64[(4)] = ((ulong)((ctx)->u64[(16)]) + (ulong)((ctx)->u64[(0)]));
            if (!__cond_5)
            {
                (ctx)->u64[(31)] = 2070584u;
                (ctx)->s32[(6)] = 1;
                // With a nonzero halfword, the object and the constant 1 in register 6 go to
                // sub_001F9608, and the method returns 1 without touching the object's first byte.
                sub_001F9608(ctx,ram);
                (ctx)->s32[(2)] = 1;
                goto l_4;
            }
        }
        // The object's first byte works as a counter capped at 32: values 0 to 31 continue, and 32
        // or more fall through to a return of 0.
        ctx->u32[(3)] = (uint)Ps2Memory.Read8(ctx,ram, (((uint)(ctx)->u32[(16)])));
        (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(3)]) < (ulong)(32ul)) ? 1ul : 0ul;
        {
            bool __cond_7 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
            (ctx)->s32[(2)] = (int)((ctx->s32[(3)]) + (1));
            // Example: a byte of 31 passes the test and is stored as 32, so a later call reaching
            // this test with the same object returns 0.
            if (!__cond_7)
            {
                (ctx)->s32[(4)] = 36;
                (ctx)->u64[(31)] = 2070620u;
                // The incremented byte is stored before sub_003C03B0 runs, and that call receives
                // 36 in register 4.
                Ps2Memory.Write8(ctx,ram, (((uint)(ctx)->u32[(16)])), (byte)(ctx)->u32[(2)]);
                // The result of sub_003C03B0 in register 2 is passed with the key to sub_001FB930.
                // That call's result, moved to register 6, is the entry handled below.
                sub_003C03B0(ctx,ram);
                (ctx)->u64[(4)] = ((ulong)((ctx)->u64[(2)]) + (ulong)((ctx)->u64[(0)]));
                (ctx)->u64[(31)] = 2070632u;
                (ctx)->u64[(5)] = ((ulong)((ctx)->u64[(17)]) + (ulong)((ctx)->u64[(0)]));
                sub_001FB930(ctx,ram);
                (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(2)]) + (ulong)((ctx)->u64[(0)]));
                {
                    bool __cond_8 = (ctx)->u64[(6)] == (ulong)((ctx)->u64[(0)]);
                    // Even a zero entry is written to the frame word at offset 0, which the append
                    // step reads through the stack pointer.
                    if (__cond_8)
                    {
                        Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(29)])), (ctx)->u32[((6)&31)]);
                    }
                    else
                    {
                        // The entry's first halfword is read sign-extended. When it is zero, the
                        // entry is stamped with a number from a shared 16-bit counter at a fixed
                        // address.
                        ctx->s32[(2)] = (int)(short)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(6)])));
                        {
                            bool __cond_9 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
                            if (!__cond_9)
                            {
                                Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(29)])), (ctx)->u32[((6)&31)]);
                            }
                            else
                            {
                                (ctx)->s32[(2)] = 4784128;
                                (ctx)->u32[(3)] = (uint)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(9616u)));
                                (ctx)->s32[(4)] = (int)(short)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(9616u)));
                                (ctx)->s32[(3)] = (int)((ctx->s32[(3)]) + (1));
                                // The old counter value goes into the entry and the incremented
                                // value back into the counter, so successive entries get
                                // consecutive numbers. For example, 7 stamps 7 and leaves 8, and
                                // 0xFFFF wraps to 0 because only 16 bits are written.
                                Ps2Memory.Write16(ctx,ram, (((uint)(ctx)->u32[(6)])), (ushort)(ctx)->u32[(4)]);
                                Ps2Memory.Write16(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(9616u)), (ushort)(ctx)->u32[(3)]);
                                // Every branch stores the entry pointer at frame offset 0, because
                                // the fallback call sub_00240620 receives the address of that slot
                                // rather than the value.
                                Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(29)])), (ctx)->u32[((6)&31)]);
                            }
                            
                            
                        }
                        
                    }
                    
                }
                
                (ctx)->s32[(4)] = (int)((ctx->s32[(16)]) + (4));
                (ctx)->s32[(5)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(4)])) + ((uint)(4u)));
                (ctx)->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(4)])) + ((uint)(8u)));
                (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(5)]) < (ulong)((ctx)->u64[(2)])) ? 1ul : 0ul;
                {
                    // Register 4 holds object + 4, so the object's words at offsets 8 and 12 are
                    // compared, unsigned; an end pointer below the limit means the array has space
                    // left.
                    bool __cond_10 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
                    if (!__cond_10)
                    {
                        // Appends in place: the end pointer at offset 8 is read, advanced by 4 and
                        // written back, and the entry is stored at its old position.
                        ctx->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(16)])) + ((uint)(8u)));
                        (ctx)->u64[(3)] = ((ulong)((ctx)->u64[(2)]) + (ulong)((ctx)->u64[(0)]));
                        (ctx)->s32[(2)] = (int)((ctx->s32[(2)]) + (4));
                        Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(16)])) + ((uint)(8u)), (ctx)->u32[((2)&31)]);
                        Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(3)])), (ctx)->u32[((6)&31)]);
                        goto l_5;
                    }
                    
                    (ctx)->u64[(31)] = 2070740u;
                    (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(29)]) + (ulong)((ctx)->u64[(0)]));
                    // When there is no space, sub_00240620 receives the array header at object + 4
                    // and, in register 6, the stack address that holds the entry.
                    sub_00240620(ctx,ram);
                }
                
                l_5:
                (ctx)->u64[(4)] = ((ulong)((ctx)->u64[(16)]) + (ulong)((ctx)->u64[(0)]));
                (ctx)->u64[(5)] = ((ulong)((ctx)->u64[(17)]) + (ulong)((ctx)->u64[(0)]));
                (ctx)->u64[(31)] = 2070756u;
                (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                // sub_001F9AC0 receives the object, the key and 0; the method then returns 1.
                sub_001F9AC0(ctx,ram);
                (ctx)->s32[(2)] = 1;
                goto l_4;
            }
        }
        (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
        
        // Both the 1 and the 0 results reach here with register 2 already set; registers 16, 17
        // and 31 come back from their saved offsets.
        l_4:
        (ctx)->vec[((16)&31)] = Ps2Memory.Read128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(48)));
        (ctx)->vec[((17)&31)] = Ps2Memory.Read128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(32)));
        (ctx)->u64[(31)] = Ps2Memory.Read64(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(16)));
        ctx->s32[(29)] = (int)((ctx->s32[(29)]) + (64));
        // Control leaves through OnReturn with the restored register 31 rather than by a plain
        // return.
        RuntimeDispatcher.OnReturn(ctx,(ctx)->u32[((31)&31)]);
    }
    
    /// <summary>
    /// Follows the same flow as sub_001F9798, with a second pointer in register 5 from which the
    /// key is read through words at offsets 236, 56 and 28. It calls sub_0024F1B8 where
    /// sub_001F9798 calls sub_001FB930. After appending, it passes the new entry's index to
    /// sub_0024E658 before calling sub_001F9AC0.
    /// </summary>
    public static void sub_001F9908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001F9908u, ctx, ram)) return;
        // The 80-byte frame keeps registers 17, 18 and 16 at offsets 48, 32 and 64 and register 31
        // at 16; l_4 restores from the same offsets.
        ctx->s32[(29)] = (int)((ctx->s32[(29)]) + (-80));
        Ps2Memory.Write128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(48)), ctx->vec[((17)&31)]);
        Ps2Memory.Write128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(32)), ctx->vec[((18)&31)]);
        (ctx)->u64[(17)] = ((ulong)((ctx)->u64[(4)]) + (ulong)((ctx)->u64[(0)]));
        Ps2Memory.Write128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(64)), ctx->vec[((16)&31)]);
        (ctx)->u64[(18)] = ((ulong)((ctx)->u64[(5)]) + (ulong)((ctx)->u64[(0)]));
        Ps2Memory.Write64(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(16)), (ctx)->u64[((31)&31)]);
        // Three dependent loads, starting at the word at offset 236 of the second argument, yield
        // the key in register 16.
        ctx->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(18)])) + ((uint)(236u)));
        ctx->s32[(3)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(56u)));
        ctx->s32[(16)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])) + ((uint)(28u)));
        {
            // A zero key skips the table search and reaches l_2 with register 2 cleared.
            bool __cond = (ctx)->u64[(16)] == (ctx)->u64[(0)];
            (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
            if (!__cond)
            {
                (ctx)->s32[(2)] = 5308416;
                (ctx)->s32[(5)] = 4980736;
                // The lookup setup matches sub_001F9798: a pointer read below the fixed base
                // supplies the word at offset 1736 as the argument for sub_00455030.
                ctx->s32[(3)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(4294944412u)));
                (ctx)->s32[(5)] = (int)((ctx->s32[(5)]) + (-27976));
                (ctx)->u64[(31)] = 2070864u;
                ctx->s32[(4)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])) + ((uint)(1736u)));
                sub_00455030(ctx,ram);
                {
                    bool __cond_1 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
                    if (!__cond_1)
                    {
                        ctx->s32[(3)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(12u)));
                        goto l_1;
                    }
                    
                    (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                    goto l_2;
                }
                l_0:
                ctx->u32[(2)] = (uint)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(4)])) + ((uint)(12u)));
                goto l_2;
                l_1:
                {
                    bool __cond_2 = (ctx)->u64[(3)] == (ctx)->u64[(0)];
                    (ctx)->u64[(5)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                    if (!__cond_2)
                    {
                        ctx->s32[(4)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(4u)));
                        (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(3)]) + (ulong)((ctx)->u64[(0)]));
                        (ctx)->u64[(3)] = ((ulong)((ctx)->u64[(4)]) + (ulong)((ctx)->u64[(0)]));
                        {
                            bool __cond_3;
                            // As before, up to count 36-byte records are scanned, and a match
                            // leaves register 4 on the record for l_0.
                            do
                            {
                                ctx->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])));
                                // Record keys are compared with the key derived into register 16.
                                bool __cond_4 = (ctx)->u64[(2)] == (ctx)->u64[(16)];
                                (ctx)->s32[(5)] = (int)((ctx->s32[(5)]) + (1));
                                if (__cond_4)
                                {
                                    goto l_0;
                                }
                                
                                (ctx)->s32[(3)] = (int)((ctx->s32[(3)]) + (36));
                                (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(5)]) < (ulong)((ctx)->u64[(6)])) ? 1ul : 0ul;
                                __cond_3 = !((ctx)->u64[(2)] == (ctx)->u64[(0)]);
                                (ctx)->s32[(4)] = (int)((ctx->s32[(4)]) + (36));
                            } while(__cond_3);
                        }
                    }
                    
                    (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                }
            }
        }
        
        // Only the sign-extended low halfword of register 2 chooses between sub_001F9608 and the
        // counter path.
        l_2:
        (ctx)->s32[(2)] = (int)((ctx->s32[(2)]) << (16));
        (ctx)->s32[(5)] = ((int)((ctx)->s32[(2)])) >> ((int)16);
        {
            bool __cond_5 = (ctx)->u64[(5)] == (ulong)((ctx)->u64[(0)]);
            (ctx)->u64[(4)] = ((ulong)((ctx)->u64[(17)]) + (ulong)((ctx)->u64[(0)]));
            if (!__cond_5)
            {
                (ctx)->u64[(31)] = 2070968u;
                (ctx)->s32[(6)] = 1;
                // Returns 1 after passing the object and the constant 1 to sub_001F9608.
                sub_001F9608(ctx,ram);
                (ctx)->s32[(2)] = 1;
                goto l_4;
            }
        }
        // The same cap of 32 on the object's first byte applies here.
        ctx->u32[(3)] = (uint)Ps2Memory.Read8(ctx,ram, (((uint)(ctx)->u32[(17)])));
        (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(3)]) < (ulong)(32ul)) ? 1ul : 0ul;
        {
            bool __cond_7 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
            (ctx)->s32[(2)] = (int)((ctx->s32[(3)]) + (1));
            if (!__cond_7)
            {
                (ctx)->s32[(4)] = 36;
                (ctx)->u64[(31)] = 2071004u;
                Ps2Memory.Write8(ctx,ram, (((uint)(ctx)->u32[(17)])), (byte)(ctx)->u32[(2)]);
                sub_003C03B0(ctx,ram);
                (ctx)->u64[(4)] = ((ulong)((ctx)->u64[(2)]) + (ulong)((ctx)->u64[(0)]));
                (ctx)->u64[(31)] = 2071016u;
                (ctx)->u64[(5)] = ((ulong)((ctx)->u64[(18)]) + (ulong)((ctx)->u64[(0)]));
                // sub_0024F1B8 gets the result of sub_003C03B0 and the second argument; its result
                // is the entry that is stamped and appended below.
                sub_0024F1B8(ctx,ram);
                (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(2)]) + (ulong)((ctx)->u64[(0)]));
                {
                    bool __cond_8 = (ctx)->u64[(6)] == (ulong)((ctx)->u64[(0)]);
                    if (__cond_8)
                    {
                        Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(29)])), (ctx)->u32[((6)&31)]);
                    }
                    else
                    {
                        // A zero first halfword gets the next value of the same shared counter.
                        ctx->s32[(2)] = (int)(short)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(6)])));
                        {
                            bool __cond_9 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
                            if (!__cond_9)
                            {
                                Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(29)])), (ctx)->u32[((6)&31)]);
                            }
                            else
                            {
                                (ctx)->s32[(2)] = 4784128;
                                (ctx)->u32[(3)] = (uint)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(9616u)));
                                (ctx)->s32[(4)] = (int)(short)Ps2Memory.Read16(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(9616u)));
                                (ctx)->s32[(3)] = (int)((ctx->s32[(3)]) + (1));
                                Ps2Memory.Write16(ctx,ram, (((uint)(ctx)->u32[(6)])), (ushort)(ctx)->u32[(4)]);
                                Ps2Memory.Write16(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(9616u)), (ushort)(ctx)->u32[(3)]);
                                Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(29)])), (ctx)->u32[((6)&31)]);
                            }
                            
                            
                        }
                        
                    }
                    
                }
                
                (ctx)->s32[(3)] = (int)((ctx->s32[(17)]) + (4));
                (ctx)->s32[(5)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])) + ((uint)(4u)));
                (ctx)->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])) + ((uint)(8u)));
                (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(5)]) < (ulong)((ctx)->u64[(2)])) ? 1ul : 0ul;
                {
                    // Register 16 is overwritten with object + 4 before the branch, because the
                    // key is no longer needed and l_5 reads the array end through it.
                    bool __cond_10 = (ctx)->u64[(2)] == (ctx)->u64[(0)];
                    (ctx)->u64[(16)] = ((ulong)((ctx)->u64[(3)]) + (ulong)((ctx)->u64[(0)]));
                    if (!__cond_10)
                    {
                        (ctx)->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(17)])) + ((uint)(8u)));
                        (ctx)->u64[(3)] = ((ulong)((ctx)->u64[(2)]) + (ulong)((ctx)->u64[(0)]));
                        (ctx)->s32[(2)] = (int)((ctx->s32[(2)]) + (4));
                        // Append path as in sub_001F9798: the end pointer at offset 8 advances by
                        // 4 and the entry goes in its old slot.
                        Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(17)])) + ((uint)(8u)), (ctx)->u32[((2)&31)]);
                        Ps2Memory.Write32(ctx,ram, (((uint)(ctx)->u32[(3)])), (ctx)->u32[((6)&31)]);
                        goto l_5;
                    }
                    
                    (ctx)->u64[(4)] = ((ulong)((ctx)->u64[(16)]) + (ulong)((ctx)->u64[(0)]));
                    (ctx)->u64[(31)] = 2071128u;
                    (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(29)]) + (ulong)((ctx)->u64[(0)]));
                    // The no-space fallback gets the header at object + 4 and the stack slot that
                    // holds the entry.
                    sub_00240620(ctx,ram);
                }
                
                // Computes the index of the last array element as (end − start) / 4 − 1, truncated
                // to a signed 16-bit value, with start at object + 4 and end at object + 8.
                // Example: start 0x1000 and end 0x100C give 12 >> 2 = 3, minus 1 = 2.
                l_5:
                (ctx)->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(17)])) + ((uint)(4u)));
                (ctx)->u64[(5)] = ((ulong)((ctx)->u64[(18)]) + (ulong)((ctx)->u64[(0)]));
                (ctx)->s32[(6)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(16)])) + ((uint)(4u)));
                (ctx)->s32[(4)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(17)])) + ((uint)(20u)));
                (ctx)->s32[(6)] = (int)((ctx->s32[(6)]) - (ctx->s32[(2)]));
                (ctx)->s32[(6)] = ((int)((ctx)->s32[(6)])) >> ((int)2);
                (ctx)->s32[(6)] = (int)((ctx->s32[(6)]) + (-1));
                (ctx)->s32[(6)] = (int)((ctx->s32[(6)]) << (16));
                (ctx)->u64[(31)] = 2071168u;
                (ctx)->s32[(6)] = ((int)((ctx)->s32[(6)])) >> ((int)16);
                // sub_0024E658 receives the word at object offset 20, the second argument and that
                // index.
                sub_0024E658(ctx,ram);
                
                (ctx)->s32[(3)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(18)])) + ((uint)(236u)));
                (ctx)->u64[(4)] = ((ulong)((ctx)->u64[(17)]) + (ulong)((ctx)->u64[(0)]));
                (ctx)->u64[(6)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
                (ctx)->s32[(2)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(3)])) + ((uint)(56u)));
                (ctx)->u64[(31)] = 2071192u;
                (ctx)->s32[(5)] = (int)Ps2Memory.Read32(ctx,ram, (((uint)(ctx)->u32[(2)])) + ((uint)(28u)));
                // The key is read again through the 236, 56, 28 chain because register 16 no
                // longer holds it. sub_001F9AC0 gets the object, this key and 0, and the method
                // returns 1.
                sub_001F9AC0(ctx,ram);
                (ctx)->s32[(2)] = 1;
                goto l_4;
            }
        }
        (ctx)->u64[(2)] = ((ulong)((ctx)->u64[(0)]) + (ulong)((ctx)->u64[(0)]));
        
        // Registers 16, 17, 18 and 31 are restored before the 80-byte frame is released.
        l_4:
        (ctx)->vec[((16)&31)] = Ps2Memory.Read128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(64)));
        (ctx)->vec[((17)&31)] = Ps2Memory.Read128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(48)));
        (ctx)->vec[((18)&31)] = Ps2Memory.Read128(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(32)));
        (ctx)->u64[(31)] = Ps2Memory.Read64(ctx,ram, (((uint)(ctx)->u32[(29)])) + ((uint)(16)));
        ctx->s32[(29)] = (int)((ctx->s32[(29)]) + (80));
        // Leaves through OnReturn with the restored register 31.
        RuntimeDispatcher.OnReturn(ctx,(ctx)->u32[((31)&31)]);
    }
    
}
