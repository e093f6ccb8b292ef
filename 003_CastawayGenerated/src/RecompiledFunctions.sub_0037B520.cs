/*
 * Walks a data block whose address arrives in register 4. For each listed 32-bit field that is
 * nonzero, it adds the amount in register 5, so zero fields stay zero and the other listed fields
 * all shift by the same amount. The block has three tables: 8-byte entries at offset 44 counted at
 * offset 40; a pointer list at offset 16 counted at offset 12, whose entries are handled by their
 * type code through a jump table; and 16-byte entries at offset 36 counted at offset 32. Typed
 * entries may also receive results from function pointers read at fixed addresses, or be passed on
 * to sub_00364F10 and sub_003A1620 with register 5, register 6 and the block's offset 48. Each
 * 16-byte entry then goes through sub_003B5168 and sub_00397948 into stack scratch, has its word
 * at offset 12 replaced, and lowers a 16-bit counter. Registers 16 to 22 and 31 are kept in a
 * 160-byte frame and restored before RuntimeDispatcher.OnReturn.
 */
#pragma warning disable CS0164, CS0219, CS1718

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x0037b520
    public static unsafe void sub_0037B520(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true for this address, the function leaves
        // before the frame is made, so nothing in registers or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0037b520u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 160 bytes hold 16-byte save slots at 48 through
        // 144 for registers 16 to 22, 8 bytes at 32 for register 31, and scratch at offsets 0 and
        // 16 for the last loop's calls.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Saves use full 128-bit values, and each of registers 17, 19, 21 and 22 is stored before
        // the copy that overwrites it, so interleaving the saves with the argument copies loses
        // nothing.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        // Register 17 keeps the block address for the whole function. Every count and table base
        // below is read through it, so it must not be reused.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        // Register 19 keeps the amount that is added to each nonzero field. It is also passed on
        // as the second argument to sub_00364F10 and sub_003A1620.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        // Register 21 keeps the incoming register 6 only until the last loop, which overwrites it
        // with a base address. The typed-entry calls that pass it on all run earlier.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // The return address is saved because the calls below overwrite register 31. It is read
        // back just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The first fixup adjusts the list base at offset 16. Example: a stored 0x200 with an
        // amount of 0x100000 becomes 0x100200, while a stored 0 stays 0 and is never written.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        bool l003b5574 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 22 keeps the incoming register 7. It is the first argument for the
        // function-pointer calls in the typed cases, until the last loop reuses the register.
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        if (!l003b5574)
        {
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        }
        // The rule is the same for offset 44: the sum is formed before the test is used, but it is
        // written back only when the word read was nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        bool l003b55a4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        if (!l003b55a4)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(2));
        }

        // Offset 40 counts 8-byte entries in the table at offset 44, and only the first word of
        // each entry is adjusted. The signed test skips the loop when the count is zero or
        // negative, and register 18 is the index starting at 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        bool l003b55c4 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l003b55c4)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));

            while (true)
            {
                // The entry address is the index times 8 plus the table base. Example: index 2
                // gives base + 16.
                ctx->SetS32(2, (int)(ctx->GetU32(18) << 3));
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool l003b55f0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                if (!l003b55f0)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }

                // The count and, at the loop end, the table base are read from the block on every
                // pass rather than kept. Example: a count of 3 visits indices 0, 1 and 2, then
                // stops when the index reaches 3.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            }
        }

        // The pointer list has its count at offset 12 and 4-byte entries from the already adjusted
        // base at offset 16. A count of zero or less skips the whole typed pass.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        bool l003b56f8 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l003b56f8)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));

            while (true)
            {
                // Register 16 holds the entry's byte offset, index times 4. Register 20 (set just
                // below) holds the next index, because several cases reuse register 18 as their
                // own counter and the loop tail restores register 18 from register 20.
                ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // A zero entry is left as it is, and control goes to the loop tail with no type
                // handling.
                bool l003b5748 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, ctx->GetS32(18) + 1);
                if (!l003b5748)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    // After the adjustment, the entry is read again through the table, so register
                    // 2 holds its adjusted address. If that sum is zero, the entry is treated like
                    // an empty one and the count is read before going to the shared loop test.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        goto label003b5940;
                    }

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
                    // The entry's first word is its type code. The code minus 1 is compared as
                    // unsigned against 12, so only types 1 to 12 reach the jump table. Type 0
                    // wraps to a huge value and, like any type above 12, goes to the loop tail.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(3, ctx->GetS32(4) + -1);
                    ctx->SetU64(2, ctx->GetU64(3) < 12UL ? 1UL : 0UL);
                    bool l003b57f4 = ctx->GetU64(2) == ctx->GetU64(0);
                    // The jump table starts at 5111808 + 400, and the slot read is (type - 1) * 4.
                    // Example: type 4 reads the word 12 bytes into the table.
                    ctx->SetS32(2, 5111808);
                    if (!l003b57f4)
                    {
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + 400);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // The table holds code addresses, and the three range tests only narrow
                        // which group of constants is compared. Any value other than the nine
                        // listed goes to RuntimeDispatcher.JumpIndirect, and the function returns
                        // at once, skipping the rest of the loop and the epilogue below.
                        uint switchValue = ctx->GetU32(4);
                        if (switchValue <= 3651304u) switch (switchValue) {
                            case 0x0037b63cu: goto caseblock003b5948;
                            case 0x0037b668u: goto caseblock003b5a84;
                            case 0x0037b6a8u: goto caseblock003b5e8c;
                            case 0x0037b6e8u: goto caseblock003b6148;
                        } else if (switchValue <= 3651668u) switch (switchValue) {
                            case 0x0037b800u: goto caseblock003b63cc;
                            case 0x0037b854u: goto caseblock003b654c;
                        } else switch (switchValue) {
                            case 0x0037b880u: goto caseblock003b66a4;
                            case 0x0037b8acu: goto caseblock003b6a64;
                            case 0x0037b930u: goto label003b593c;
                        }
                        RuntimeDispatcher.JumpIndirect(switchValue, ctx, ram);
                        return;
                        // This case calls the function pointer stored at 5439488 + 0xffff9890,
                        // which the 32-bit addition wraps to 5439488 - 26480. It passes register
                        // 22 and the current index, with register 31 set to the address to resume
                        // at. Register 20 is set again here because the call follows.
                        caseblock003b5948:
                        ctx->SetS32(3, 5439488);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffff9890u));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        uint l003b5994 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0037b654UL);
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        RuntimeDispatcher.CallIndirect(l003b5994, ctx, ram);
                        // After the call, the entry is fetched through the table again rather than
                        // kept in a register. The result in register 2 is then stored at the
                        // entry's offset 24.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
                        goto label003b593c;
                        // This case adjusts the entry's offsets 52 and 56, each only when nonzero.
                        // Each field read fetches the entry address through the table again.
                        caseblock003b5a84:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                        bool l003b5acc = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (!l003b5acc)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52u, ctx->GetU32(2));
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
                        bool l003b5b08 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        if (l003b5b08) goto label003b593c;

                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(2));
                        goto label003b593c;
                        // This case adjusts the entry's offsets 8 and 16, with the same nonzero
                        // rule and the same fetch through the table for each field.
                        caseblock003b5e8c:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        bool l003b5ef0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (!l003b5ef0)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                        bool l003b5f5c = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        if (l003b5f5c) goto label003b593c;

                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
                        goto label003b593c;
                        // This case adjusts the entry's offsets 36, 40, 48 and 56, then walks a
                        // subtable, and last adjusts offset 60. The subtable pointer at 56 is
                        // adjusted before it is used.
                        caseblock003b6148:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        bool l003b6190 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (!l003b6190)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, ctx->GetU32(2));
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u));
                        bool l003b6218 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (!l003b6218)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40u, ctx->GetU32(2));
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48u));
                        bool l003b62a0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (!l003b62a0)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48u, ctx->GetU32(2));
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
                        bool l003b6328 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (!l003b6328)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(2));
                        }

                        // The subtable count is at the entry's offset 52, with 8-byte elements
                        // from the pointer at offset 56. Register 18 becomes the element counter
                        // here, which overwrites the list index; the index survives in register
                        // 20, set on the next line.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                        bool l003b63b4 = ctx->GetS64(4) <= 0L;
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!l003b63b4)
                        {
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                            bool l003b63c4;
                            do
                            {
                                // Register 8 is the element's byte offset. The element's word at
                                // +4 is adjusted when nonzero. Example: element 1 has offset 8, so
                                // the word changed is 12 bytes past the subtable start.
                                ctx->SetS32(8, (int)(ctx->GetU32(18) << 3));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                bool l003b6418 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                if (!l003b6418)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                                }

                                // The adjusted word is the first argument to sub_00364F10,
                                // followed by the amount, the incoming register 6 and the block
                                // address plus 48. The counter is raised before the call, and the
                                // entry and its count are read again after it, so changes the
                                // callee makes to them are seen.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(7, ctx->GetS32(17) + 48);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
                                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x0037b7c4UL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                sub_00364F10(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(5));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
                                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                                l003b63c4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                            } while (l003b63c4);
                        }

                        // Offset 60 is adjusted last, after the subtable. It also follows the
                        // nonzero rule.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                        bool l003b644c = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (l003b644c) goto label003b593c;

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 60u, ctx->GetU32(2));
                        goto label003b593c;
                        // This case scans the block's 8-byte table at offset 44 (count at 40) for
                        // elements whose second word equals the current index. Register 6 ends
                        // with the first word of the last match, or 0 if there is no match or the
                        // table is empty. Example: elements (A,2), (B,5), (C,2) with index 2 leave
                        // C.
                        caseblock003b63cc:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        bool l003b6464 = ctx->GetS64(2) <= 0L;
                        ctx->SetS32(3, 5439488);
                        if (!l003b6464)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                            // Register 5 counts down from the table count to zero while register 4
                            // steps 8 bytes per element. The scan does not stop at a match.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            bool l003b64a8;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                if (ctx->GetU64(2) == ctx->GetU64(18))
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                }

                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                l003b64a8 = !(ctx->GetU64(5) == ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 8);
                            } while (l003b64a8);
                        }

                        // Register 3 becomes 5439488 - 26592, and the function pointer at offset
                        // 84 from there is called with register 22, the index and the match. The
                        // result goes to the entry's offset 8 through the shared code below.
                        ctx->SetS32(3, ctx->GetS32(3) + -26592);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                        uint l003b64d4 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0037b84cUL);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(l003b64d4, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        goto caseblock003b6548;
                        // This case is the same call without the scan. The pointer is read at
                        // 5439488 + 0xffff9884, which wraps to 5439488 - 26492, and register 6
                        // keeps whatever it held.
                        caseblock003b654c:
                        ctx->SetS32(3, 5439488);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffff9884u));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        uint l003b6598 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0037b86cUL);
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        RuntimeDispatcher.CallIndirect(l003b6598, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        // This code is shared by the two cases above. It locates the entry through
                        // the table base read after the call and stores the call's result at the
                        // entry's offset 8.
                        caseblock003b6548:
                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
                        goto label003b593c;
                        // This case passes the address of the entry's offset 8 to sub_003A1620,
                        // with the amount, the incoming register 6 and the block address plus 48.
                        // The list count is read after the call, so a change the callee makes at
                        // offset 12 sets the loop bound.
                        caseblock003b66a4:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(7, ctx->GetS32(17) + 48);
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(31, 0x0037b8a4UL);
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        sub_003A1620(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        goto label003b5940;
                        // This case adjusts the entry's offset 52, then walks the 56-byte elements
                        // counted at the entry's offset 48 from that pointer, adjusting each
                        // element's own word at +52. Example: element 2 starts 112 bytes in, so
                        // its field is 164 bytes past the pointer.
                        caseblock003b6a64:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                        bool l003b6ac8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        if (!l003b6ac8)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52u, ctx->GetU32(2));
                        }

                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48u));
                        bool l003b6b64 = ctx->GetS64(4) <= 0L;
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!l003b6b64)
                        {
                            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            bool l003b6c24;
                            do
                            {
                                // Register 8 keeps the list offset, so the entry is found again
                                // through the table each pass. Register 7 advances 56 bytes, and
                                // register 6 counts elements against the count at offset 48, which
                                // is read fresh each time.
                                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(5));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                                bool l003b6c38 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                if (!l003b6c38)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52u, ctx->GetU32(2));
                                }

                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                ctx->SetS32(6, ctx->GetS32(6) + 1);
                                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
                                ctx->SetU64(3, ctx->GetS64(6) < ctx->GetS64(3) ? 1UL : 0UL);
                                l003b6c24 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetS32(7, ctx->GetS32(7) + 56);
                            } while (l003b6c24);
                        }
                    }
                }

                // This is the loop tail. Cases that have already read the count at offset 12 jump
                // past this read to the label below. Register 18 is restored from register 20, and
                // the loop goes on while that next index is below the count.
                label003b593c:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                label003b5940:
                ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            }
        }

        // Offset 36, the base of the 16-byte table, is adjusted before that table is walked.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        bool l003b6d3c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        if (!l003b6d3c)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(2));
        }

        // The last table has its count at offset 32. Registers 21 and 22 are overwritten with
        // 5439488 and used only as bases for fixed-address reads, since the typed pass that used
        // their incoming values has ended.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        bool l003b6d64 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l003b6d64)
        {
            ctx->SetS32(22, 5439488);
            ctx->SetS32(21, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));

            while (true)
            {
                // Register 16 is the index times 16. The entry's words at 0 and 4 are each
                // adjusted when nonzero. Example: index 3 gives byte offset 48.
                ctx->SetS32(16, (int)(ctx->GetU32(18) << 4));
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool l003b6db4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                if (!l003b6db4)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                bool l003b6de4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                if (!l003b6de4)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                }

                // sub_003B5168 gets the stack address plus 16 and the entry's adjusted first word.
                // Then sub_00397948 gets the stack address, the word at 5439488 - 26304
                // (0xffff9940 wraps) and the stack address plus 16. The words at stack offsets 0
                // and 16 are read afterwards.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetU64(31, 0x0037b9b4UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_003B5168(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xffff9940u));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0037b9c4UL);
                ctx->SetS32(6, ctx->GetS32(29) + 16);
                sub_00397948(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                // Register 16 becomes the address of the entry's offset 12. The copy below is
                // skipped when that address equals the stack slot it copies from.
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(16, ctx->GetS32(16) + 12);
                bool l003b6e40 = ctx->GetU64(29) == ctx->GetU64(16);
                ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                if (!l003b6e40)
                {
                    // If the old word at offset 12 is nonzero, it goes to sub_00399D98, and when
                    // that returns zero it also goes to sub_00399DA8. Either way, the word at
                    // stack offset 0 then replaces it.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0037b9ecUL);
                        sub_00399D98(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x0037b9fcUL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            sub_00399DA8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        }
                    }

                    bool l003b6eb0 = ctx->GetU64(4) == ctx->GetU64(0);
                    // The new value is stored before the call below, and sub_00399D88 gets it only
                    // when it is nonzero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                    if (!l003b6eb0)
                    {
                        ctx->SetU64(31, 0x0037ba10UL);
                        sub_00399D88(ctx, ram);
                    }
                }

                // The value in stack slot 0 then goes through the same sub_00399D98 and
                // sub_00399DA8 pair when nonzero. The address at stack offset 16 is read again
                // after each call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                bool l003b6eec = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                if (!l003b6eec)
                {
                    ctx->SetU64(31, 0x0037ba24UL);
                    sub_00399D98(ctx, ram);
                    bool l003b6ef0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    if (!l003b6ef0)
                    {
                        ctx->SetU64(31, 0x0037ba34UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        sub_00399DA8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    }
                }

                // The 16-bit counter at that address is lowered by one and stored back. Only a
                // result whose low 16 bits are zero calls sub_003AD7F8, with the word at 5439488 -
                // 26344, the same address, and the halfword at +4 plus 9. Example: 1 becomes 0 and
                // calls; 5 becomes 4 and does not; 0 wraps to 0xFFFF and does not.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 0xffffUL);
                bool l003b6f44 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!l003b6f44)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xffff9918u));
                    ctx->SetU64(31, 0x0037ba5cUL);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }

                // The loop goes on while the next index is below the count at offset 32. The count
                // and the table base at offset 36 are read again on each pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            }
        }

        // The saved registers and the return address are restored from the same slots, and the 160
        // bytes are released before control goes to RuntimeDispatcher.OnReturn with the saved
        // return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
