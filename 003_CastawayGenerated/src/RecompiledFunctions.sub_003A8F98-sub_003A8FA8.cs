// Auto-generated recompiled functions
using System.Numerics;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_003A8F98
        public static unsafe void sub_003A8F98(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // CheckEntry is given this function's own address. When it returns true, the body is
            // skipped and nothing here touches registers or memory.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003A8F98, ctx, ram)) { return; }
            // Register 3 gets 5439488 (0x530000) as a base. The offset 4294945772u wraps in 32-bit
            // arithmetic to -21524, so the load reads the word at 5439488 - 21524 = 5417964 and
            // returns it in register 2. Register 3 is left holding the base, not restored.
            ctx->SetS32(3, unchecked((int)5439488U)); // lui
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 4294945772u))); // lw
            // return
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_003A8FA8
        public static unsafe void sub_003A8FA8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003A8FA8, ctx, ram)) { return; }
            // This reserves a 64-byte frame. Registers 16, 17 and 18 are saved as full 128-bit
            // values at offsets 48, 32 and 16, and the return address at offset 0. The epilogue
            // reloads the same slots, so any change to the frame layout must be made in both
            // places.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64)); // addiu
            ctx->SetS32(2, (int)2U); // li
            Write128(ctx, ram, (ctx->GetU32(29) + 48u), (ctx->GetVec(16))); // sq
            Write128(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetVec(17))); // sq
            Write128(ctx, ram, (ctx->GetU32(29) + 16u), (ctx->GetVec(18))); // sq
            // The scan runs only when argument register 5 equals 2, the value just loaded into
            // register 2. Any other value skips straight to the default path, which returns a
            // record whose +12 word is 0.
            bool scanStack = ctx->GetU64(5) == ctx->GetU64(2);
            Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31))); // sd
            // handled becomes true only at the end of the deepest branch. Every test that fails on
            // the way there leaves it false, and the default path below runs instead.
            bool handled = false;
            if (scanStack)
            {
                // Register 4 points at a descriptor at 0x530000 - 26280. Its word at +0 is read as
                // a count and its word at +8 as the address of a word array. Register 7 keeps the
                // base for the reloads further down, since register 3 is reused.
                ctx->SetS32(3, unchecked((int)5439488U)); // lui
                ctx->SetS32(4, (int)(ctx->GetS32(3) + -26280)); // addiu
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 4294941016u))); // lw
                ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(4) + 8u))); // lw
                ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0))); // move
                // With count 3 and the array at A, register 2 becomes A + 12. The -4 offset
                // (4294967292u) then reads A + 8, the last element, into register 16.
                ctx->SetS32(2, (int)((ctx->GetU32(2) << 2) & 0xFFFFFFFF)); // sll
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5))); // addu
                ctx->SetS32(16, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u))); // lw
                // Each element is itself a pointer to a record whose first word is a header. Bit 4
                // of the header is tested here. The top seven bits, taken by the shift right by 25
                // and so ranging from 0 to 127, serve as the type code compared below.
                ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16)))); // lw
                ctx->SetS32(2, (int)(((int)ctx->GetS32(3)) >> ((int)4))); // sra
                ctx->SetU64(2, (ctx->GetU64(2) & 1UL)); // andi
                bool bitSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, (int)((ctx->GetU32(3) >> 25) & 0xFFFFFFFF)); // srl
                if (bitSet)
                {
                    // A candidate needs bit 4 set and a type code of 1 or 42. Register 5 starts at
                    // 0 and is set to 1, taken from register 6, only when both hold. Any other
                    // type leaves it 0, and the function falls to the default path.
                    ctx->SetS32(6, (int)1U); // li
                    bool typeMatch = ctx->GetU64(4) == ctx->GetU64(6);
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                    if (!typeMatch)
                    {
                        ctx->SetS32(2, (int)42U); // li
                        typeMatch = ctx->GetU64(4) == ctx->GetU64(2);
                    }
                    if (typeMatch)
                    {
                        // Bit 4 is taken again from the header still held in register 3. On this
                        // path it is the same bit already found set above.
                        ctx->SetS32(2, (int)(((int)ctx->GetS32(3)) >> ((int)4))); // sra
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                        ctx->SetU64(2, (ctx->GetU64(2) & 1UL)); // andi
                        if ((ctx->GetU64(2) != ctx->GetU64(0)))
                        {
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(6))); // move
                        }
                    }
                    bool candidate = ctx->GetU64(5) != ctx->GetU64(0);
                    // The count is reloaded from the descriptor because register 2 was overwritten
                    // by the flag tests.
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(7) + 4294941016u))); // lw
                    if (candidate)
                    {
                        ctx->SetS32(4, (int)(ctx->GetS32(7) + -26280)); // addiu
                        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16)))); // lw
                        // Subtracting 1 from the count before the shift, then applying the -4
                        // offset, selects the element one below the last. With count 3 and the
                        // array at A, register 18 reads A + 4.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
                        ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(4) + 8u))); // lw
                        ctx->SetS32(2, (int)((ctx->GetU32(2) << 2) & 0xFFFFFFFF)); // sll
                        ctx->SetS32(3, (int)(((int)ctx->GetS32(3)) >> ((int)4))); // sra
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5))); // addu
                        ctx->SetU64(3, (ctx->GetU64(3) & 1UL)); // andi
                        ctx->SetU64(3, (ctx->GetU64(3) ^ 1UL)); // xori
                        // After masking bit 4 and flipping it with xori, register 3 is zero
                        // exactly when bit 4 of the last element's freshly reloaded header is set.
                        // Only then does the deeper work run and handled become true.
                        bool parentFree = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(18, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u))); // lw
                        if (parentFree)
                        {
                            // Register 17 holds 0x530000 across the calls below. It is used to
                            // store the created pointer and to reload it as the first argument of
                            // the later calls.
                            ctx->SetS32(17, unchecked((int)5439488U)); // lui
                            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 4294945796u))); // lw
                            // The word at 0x530000 - 21500 is created on first use. When it is
                            // zero, sub_003AD6B8 is called with the word at 0x530000 - 26344 and
                            // 20. Its result is passed with 8 to sub_003A2418, and that result is
                            // stored back so later calls find it non-zero and skip this setup.
                            if ((ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, unchecked((int)5439488U)); // lui
                                ctx->SetS32(5, (int)20U); // li
                                ctx->SetU64(31, 0x003A90C8UL); // ra
                                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u))); // lw
                                Castaway.Generated.RecompiledFunctions.sub_003AD6B8(ctx, ram); // jal
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                                ctx->SetU64(31, 0x003A90D4UL); // ra
                                ctx->SetS32(5, (int)8U); // li
                                Castaway.Generated.RecompiledFunctions.sub_003A2418(ctx, ram); // jal
                                Write32(ctx, ram, (ctx->GetU32(17) + 4294945796u), ((uint)ctx->GetS32(2))); // sw
                            }
                            // Register 2 becomes zero only when the type code of the
                            // second-from-last element is 3. That choice picks sub_003A28B0 over
                            // sub_003A26B0.
                            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(18)))); // lw
                            ctx->SetS32(2, (int)((ctx->GetU32(2) >> 25) & 0xFFFFFFFF)); // srl
                            ctx->SetU64(2, (ctx->GetU64(2) ^ 3UL)); // xori
                            bool typeIs3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16)))); // lw
                            ctx->SetS32(3, (int)1U); // li
                            ctx->SetS32(2, (int)((ctx->GetU32(2) >> 25) & 0xFFFFFFFF)); // srl
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // move
                            if (typeIs3)
                            {
                                // Register 5 starts as the last element. When that element's type
                                // code is not 1, register 5 is replaced by the word at offset 36
                                // of the element. Either way 12 is added before the call, so the
                                // callee receives element + 12 or stored pointer + 12.
                                if ((ctx->GetU64(2) != ctx->GetU64(3)))
                                {
                                    ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(16) + 36u))); // lw
                                }
                                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(17) + 4294945796u))); // lw
                                ctx->SetU64(31, 0x003A910CUL); // ra
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 12)); // addiu
                                Castaway.Generated.RecompiledFunctions.sub_003A28B0(ctx, ram); // jal
                            }
                            else
                            {
                                if ((ctx->GetU64(2) != ctx->GetU64(3)))
                                {
                                    ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(5) + 36u))); // lw
                                }
                                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(17) + 4294945796u))); // lw
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 12)); // addiu
                                ctx->SetU64(31, 0x003A9138UL); // ra
                                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0))); // move
                                // Both calls take the created pointer in register 4. Only this one
                                // also receives the second-from-last element in register 6.
                                Castaway.Generated.RecompiledFunctions.sub_003A26B0(ctx, ram); // jal
                            }
                            // A record is now obtained from a singly linked list whose head is the
                            // word at 0x4A0000 - 2532. Register 17 is set to 1, the value written
                            // into the record's +12 word before returning.
                            ctx->SetS32(7, unchecked((int)4849664U)); // lui
                            ctx->SetS32(16, (int)Read32(ctx, ram, (ctx->GetU32(7) + 4294964764u))); // lw
                            ctx->SetS32(17, (int)1U); // li
                            if ((ctx->GetU64(16) != ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16)))); // lw
                                ctx->SetS32(3, unchecked((int)4849664U)); // lui
                                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12u))); // lw
                                ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u))); // lw
                                // Popping a record moves the list head to the record's +12 word
                                // and sets the 4 flag in its header. The record is then offered to
                                // a table found through the word at 0x4A0000 - 8332, read as
                                // capacity at +0, count at +4 and a word array at +8.
                                ctx->SetU64(6, (ctx->GetU64(2) | 4UL)); // ori
                                Write32(ctx, ram, (ctx->GetU32(7) + 4294964764u), ((uint)ctx->GetS32(4))); // sw
                                Write32(ctx, ram, (ctx->GetU32(16)), ((uint)ctx->GetS32(6))); // sw
                                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(5) + 4u))); // lw
                                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(5)))); // lw
                                // The record is appended only while count is below capacity. With
                                // capacity 8 and count 5, it is stored at array + 20 and count
                                // becomes 6. With count 8, the test fails and nothing is stored.
                                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL)); // slt
                                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(5) + 8u))); // lw
                                    ctx->SetS32(3, (int)((ctx->GetU32(4) << 2) & 0xFFFFFFFF)); // sll
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1)); // addiu
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
                                    Write32(ctx, ram, (ctx->GetU32(3)), ((uint)ctx->GetS32(16))); // sw
                                    Write32(ctx, ram, (ctx->GetU32(5) + 4u), ((uint)ctx->GetS32(4))); // sw
                                }
                                else
                                {
                                    // -5 has every bit set except the one with value 4. When the
                                    // table is full, this clears the 4 flag just set, so the flag
                                    // marks exactly the records that were appended.
                                    ctx->SetS32(2, (int)(-5)); // li.addiu
                                    ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2))); // and
                                    Write32(ctx, ram, (ctx->GetU32(16)), ((uint)ctx->GetS32(2))); // sw
                                }
                                // The +12 word served as the list link while the record sat on the
                                // list. It is overwritten with 1 once the record is handed out,
                                // and register 2 returns the record.
                                Write32(ctx, ram, (ctx->GetU32(16) + 12u), ((uint)ctx->GetS32(17))); // sw
                                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); // move
                            }
                            else
                            {
                                // With the list empty, a 16-byte request goes to sub_003AD6B8 with
                                // the word at 0x530000 - 26344. The new record is passed to
                                // sub_003ACB48 with 5. Then +12 is set to register 17 (1) and +8
                                // to 0x500000 - 32320 = 5210560.
                                ctx->SetS32(2, unchecked((int)5439488U)); // lui
                                ctx->SetS32(5, (int)16U); // li
                                ctx->SetU64(31, 0x003A91B8UL); // ra
                                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u))); // lw
                                Castaway.Generated.RecompiledFunctions.sub_003AD6B8(ctx, ram); // jal
                                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                                ctx->SetS32(5, (int)5U); // li
                                ctx->SetU64(31, 0x003A91C8UL); // ra
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // move
                                Castaway.Generated.RecompiledFunctions.sub_003ACB48(ctx, ram); // jal
                                ctx->SetS32(3, unchecked((int)5242880U)); // lui
                                Write32(ctx, ram, (ctx->GetU32(16) + 12u), ((uint)ctx->GetS32(17))); // sw
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + -32320)); // addiu
                                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); // move
                                Write32(ctx, ram, (ctx->GetU32(16) + 8u), ((uint)ctx->GetS32(3))); // sw
                            }
                            // Only this point marks the call as handled. It is reached after the
                            // helper call and after a record has been popped or created with +12
                            // set to 1.
                            handled = true;
                        }
                    }
                }
            }
            // The default path repeats the pop-or-create sequence above, using registers 8, 5 and
            // 6 in place of 7, 16 and 5. The only difference is that the record's +12 word is set
            // to 0 instead of 1.
            if (!handled)
            {
                ctx->SetS32(8, unchecked((int)4849664U)); // lui
                ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(8) + 4294964764u))); // lw
                ctx->SetS32(3, unchecked((int)4849664U)); // lui
                // A non-zero head means a listed record is reused. Its +12 link becomes the new
                // head before the field is cleared on the line that stores register 0.
                if ((ctx->GetU64(5) != ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(5)))); // lw
                    ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(5) + 12u))); // lw
                    ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u))); // lw
                    ctx->SetU64(7, (ctx->GetU64(2) | 4UL)); // ori
                    Write32(ctx, ram, (ctx->GetU32(8) + 4294964764u), ((uint)ctx->GetS32(4))); // sw
                    Write32(ctx, ram, (ctx->GetU32(5)), ((uint)ctx->GetS32(7))); // sw
                    ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(6) + 4u))); // lw
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(6)))); // lw
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL)); // slt
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(6) + 8u))); // lw
                        ctx->SetS32(3, (int)((ctx->GetU32(4) << 2) & 0xFFFFFFFF)); // sll
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1)); // addiu
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
                        Write32(ctx, ram, (ctx->GetU32(3)), ((uint)ctx->GetS32(5))); // sw
                        Write32(ctx, ram, (ctx->GetU32(6) + 4u), ((uint)ctx->GetS32(4))); // sw
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(-5)); // li.addiu
                        ctx->SetU64(2, (ctx->GetU64(7) & ctx->GetU64(2))); // and
                        Write32(ctx, ram, (ctx->GetU32(5)), ((uint)ctx->GetS32(2))); // sw
                    }
                    ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0))); // move
                    // Register 2 already holds the record, so the store of register 0, which
                    // always reads zero, only resets the link field. It does not affect the
                    // returned value.
                    Write32(ctx, ram, (ctx->GetU32(5) + 12u), ((uint)ctx->GetS32(0))); // sw
                }
                else
                {
                    // Same creation steps as the empty-list branch of the handled path: size 16,
                    // then sub_003ACB48 with 5, and +8 set to 5210560. Here +12 is written as 0.
                    ctx->SetS32(2, unchecked((int)5439488U)); // lui
                    ctx->SetS32(5, (int)16U); // li
                    ctx->SetU64(31, 0x003A9250UL); // ra
                    ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u))); // lw
                    Castaway.Generated.RecompiledFunctions.sub_003AD6B8(ctx, ram); // jal
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                    ctx->SetS32(5, (int)5U); // li
                    ctx->SetU64(31, 0x003A9260UL); // ra
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // move
                    Castaway.Generated.RecompiledFunctions.sub_003ACB48(ctx, ram); // jal
                    ctx->SetS32(3, unchecked((int)5242880U)); // lui
                    Write32(ctx, ram, (ctx->GetU32(16) + 12u), ((uint)ctx->GetS32(0))); // sw
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + -32320)); // addiu
                    ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); // move
                    Write32(ctx, ram, (ctx->GetU32(16) + 8u), ((uint)ctx->GetS32(3))); // sw
                }
            }
            // Registers 16 to 18 and the return address are restored from the frame, and the 64
            // bytes are released. Register 2 is untouched, so it still holds the record chosen on
            // whichever path ran.
            ctx->SetVec(16, (Read128(ctx, ram, (ctx->GetU32(29) + 48u)))); // lq
            ctx->SetVec(17, (Read128(ctx, ram, (ctx->GetU32(29) + 32u)))); // lq
            ctx->SetVec(18, (Read128(ctx, ram, (ctx->GetU32(29) + 16u)))); // lq
            ctx->SetU64(31, (Read64(ctx, ram, (ctx->GetU32(29))))); // ld
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64)); // addiu
            // return
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
