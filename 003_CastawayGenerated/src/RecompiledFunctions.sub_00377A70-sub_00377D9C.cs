/*
 * Three routines act on an emulated PS2 CPU state and RAM. Register 29 is the stack pointer,
 * register 31 the return address and register 0 reads as zero; registers 4 to 8 carry arguments
 * and register 2 carries results. sub_00377A70 consumes an aligned word from a stream cursor and
 * classifies objects by the top seven bits of their header words. It may call helpers while a
 * halfword counter is raised, sets bit 25 of a word in a target object, then calls through a table
 * on the last entry of a counted array and pops that entry. sub_00377D78 aligns a stream cursor
 * and continues into sub_00377D9C, which moves the cursor past a word and past the byte count that
 * word holds.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a counted array descriptor in register 4 and a cursor block in register 5: cursor at
    /// offset 0, candidate pointers at offsets 4 and 8. Both are copied at once into registers 19
    /// and 8, because registers 4 and 5 are reused as scratch right after.
    /// </summary>
    public static void sub_00377A70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true the body is skipped entirely, so no frame is built and
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x377A70, ctx, ram)) return;
        // Opens a 176-byte frame. Registers 16 through 23 are saved as 128-bit values at offsets
        // 48 to 160 and register 31 at offset 32, and the epilogue restores them from the same
        // slots. Offsets 0 and 16 serve as locals, so changing the frame size means moving every
        // one of these offsets together.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -176));
        ctx->SetU64(8, ((ulong)(ctx->GetU64(5))) + ((ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetS32(5, unchecked(-65536));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        // -65536 is stored sign-extended, and OR 65532 then yields a mask whose only clear bits
        // are the low two (…FFFC), used to round the cursor down after adding 3.
        ctx->SetU64(5, ((ulong)(ctx->GetU64(5))) | ((ulong)(65532u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetU64(19, ((ulong)(ctx->GetU64(4))) + ((ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // Register 22 starts at zero and is replaced only when a candidate object below passes the
        // header test; it later becomes the first argument to sub_0038C578.
        ctx->SetU64(22, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Reads the cursor word and the pointer at offset 8 before the cursor is overwritten.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)))));
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u))));
        ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(3)));
        // Rounds the cursor up to a multiple of four. Cursor 5 gives 5+3=8, masked to 8, and
        // 8+4=12 is written back. The aligned word at register 23 is thereby consumed, and its
        // address is kept for the bit-25 update near the end.
        ctx->SetU64(23, ((ulong)(ctx->GetU64(2))) & ((ulong)(ctx->GetU64(5))));
        ctx->SetS32(3, unchecked(((int)(ctx->GetU32(23))) + (int)(4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), (uint)(ctx->GetU32(3)));
        // Word 0 of the descriptor is a count and word 8 a base address, so count*4+base-4
        // addresses the last element; count 3 with base 0x1000 reads 0x1008. Register 7 holds that
        // last element from here on.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u))));
        ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) << 2));
        ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(ctx->GetU32(3))));
        // A zero pointer at cursor offset 8 skips straight to the fallback candidate at offset 4.
        bool _branch_cond = ((ulong)(ctx->GetU64(6))) == ((ulong)(ctx->GetU64(0)));
        ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) - 4u)))));
        bool loadOperand = true;
        if (!_branch_cond)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
            // Header test used three times here: the top seven bits minus 12, compared unsigned
            // below 8, accept only tags 12 through 19. Tag 5, for example, wraps to a huge value
            // and fails. Bit 4 of the header must then also be set.
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(-12)));
            ctx->SetU64(2, ((ulong)((((ulong)(ctx->GetU64(2))) < ((ulong)(8))) ? 1UL : 0UL)));
            _branch_cond = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
            // Register 4 is cleared first so a tag outside the range leaves the flag zero.
            ctx->SetU64(4, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
            if (!_branch_cond)
            {
                ctx->SetS32(2, unchecked(((int)(ctx->GetU32(3))) >> (int)((uint)(4) & 0x1F)));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(2))) & ((ulong)(1u)));
            }
            if (((ulong)(ctx->GetU64(4))) != ((ulong)(ctx->GetU64(0))))
            {
                // The offset-8 candidate wins, and loadOperand=false keeps the offset-4 candidate
                // from overriding it.
                ctx->SetU64(22, ((ulong)(ctx->GetU64(6))) + ((ulong)(ctx->GetU64(0))));
                loadOperand = false;
            }
        }
        if (loadOperand)
        {
            // Fallback: the pointer at cursor offset 4 is tested the same way; if it fails too,
            // register 22 stays zero.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(-12)));
            ctx->SetU64(2, ((ulong)((((ulong)(ctx->GetU64(2))) < ((ulong)(8))) ? 1UL : 0UL)));
            _branch_cond = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
            ctx->SetU64(5, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
            if (!_branch_cond)
            {
                ctx->SetS32(2, unchecked(((int)(ctx->GetU32(3))) >> (int)((uint)(4) & 0x1F)));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(2))) & ((ulong)(1u)));
            }
            if (((ulong)(ctx->GetU64(5))) != 0UL)
            {
                ctx->SetU64(22, ((ulong)(ctx->GetU64(4))));
            }
        }
        // Re-reads the last element's header. Tags 1 and 42 with bit 4 set take the counted
        // branch; otherwise tag 7 with bit 4 set takes the sub_003A8700 branch.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)))));
        // Register 21 starts at -1 and serves as the no-result marker compared against -1 after
        // both branches.
        ctx->SetS32(21, unchecked(-1));
        ctx->SetU64(5, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
        ctx->SetS32(6, unchecked(1));
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 25));
        _branch_cond = ((ulong)(ctx->GetU64(3))) == ((ulong)(ctx->GetU64(6)));
        // The whole header is kept in register 4 because register 2 is overwritten by the constant
        // 42 before the else branch needs the tag again.
        ctx->SetU64(4, ((ulong)(ctx->GetU64(2))) + ((ulong)(ctx->GetU64(0))));
        if (!_branch_cond)
        {
            ctx->SetS32(2, unchecked(42));
            _branch_cond = ((ulong)(ctx->GetU64(3))) == ((ulong)(ctx->GetU64(2)));
        }
        if (_branch_cond)
        {
            ctx->SetS32(2, unchecked(((int)(ctx->GetU32(4))) >> (int)((uint)(4) & 0x1F)));
            ctx->SetU64(5, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(2))) & ((ulong)(1u)));
            if (((ulong)(ctx->GetU64(2))) != 0UL)
            {
                ctx->SetU64(5, ((ulong)(ctx->GetU64(6))));
            }
        }
        _branch_cond = ((ulong)(ctx->GetU64(5))) == ((ulong)(ctx->GetU64(0)));
        // Register 18 holds the constant 1 across the calls below, used both as a tag to compare
        // and as a true flag.
        ctx->SetS32(18, unchecked(1));
        if (!_branch_cond)
        {
            // Increments the halfword at 4849664-2520 and stores its address at stack offset 0 so
            // it survives the calls. The matching decrement follows the calls, so each pass
            // through this branch leaves the counter balanced.
            ctx->SetS32(4, unchecked(4849664));
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4) - 2520u)));
            ctx->SetS32(2, unchecked(ctx->GetS32(4) + -2520));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU32(2)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) - 2520u), (ushort)(ctx->GetU32(3)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)))));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
            // Tag 1 passes the element itself; any other accepted tag passes the pointer stored at
            // the element's offset 36, and 12 is then added to the chosen value.
            _branch_cond = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(18)));
            ctx->SetU64(6, ((ulong)(ctx->GetU64(7))) + ((ulong)(ctx->GetU64(0))));
            if (!_branch_cond)
            {
                ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u))));
            }
            // Arguments to sub_00365310: registers 4 and 5 come from cursor offsets 4 and 8,
            // register 7 points at stack offset 16 as an output slot, and register 8 points at
            // stack offset 0.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u))));
            ctx->SetS32(6, unchecked(((int)(ctx->GetU32(6))) + (int)(12)));
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u))));
            ctx->SetS32(7, unchecked(((int)(ctx->GetU32(29))) + (int)(16)));
            ctx->SetU64(31, ((ulong)(3636152UL)));
            ctx->SetU64(8, ((ulong)(ctx->GetU64(29))) + ((ulong)(ctx->GetU64(0))));
            sub_00365310(ctx, ram);
            // Reads the object sub_00365310 left at stack offset 16 and applies the tag 12-to-19
            // plus bit-4 test; register 4 becomes 1 only when both pass.
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(-12)));
            ctx->SetU64(2, ((ulong)((((ulong)(ctx->GetU64(2))) < ((ulong)(8))) ? 1UL : 0UL)));
            _branch_cond = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)));
            ctx->SetU64(4, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
            if (!_branch_cond)
            {
                ctx->SetS32(2, unchecked(((int)(ctx->GetU32(3))) >> (int)((uint)(4) & 0x1F)));
                ctx->SetU64(2, ((ulong)(ctx->GetU64(2))) & ((ulong)(1u)));
                if (((ulong)(ctx->GetU64(2))) != 0UL)
                {
                    ctx->SetU64(4, ((ulong)(ctx->GetU64(18))));
                }
            }
            _branch_cond = ((ulong)(ctx->GetU64(4))) == ((ulong)(ctx->GetU64(0)));
            // Reloads the counter address from stack offset 0 because register 5 is reused as
            // scratch; it is reloaded again after the nested calls at the end of this block.
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))));
            if (!_branch_cond)
            {
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16))) + ((ulong)(ctx->GetU64(0))));
                ctx->SetU64(31, ((ulong)(3636212UL)));
                ctx->SetU64(20, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
                // sub_003ACD28 returning 13 and then sub_003ACE70 returning 0 counts as success;
                // otherwise the same pair is tried with 18. Register 20 becomes 1 on either
                // success.
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, unchecked(13));
                _branch_cond = ((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(3)));
                ctx->SetU64(17, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
                if (_branch_cond)
                {
                    ctx->SetU64(31, ((ulong)(3636232UL)));
                    ctx->SetU64(4, ((ulong)(ctx->GetU64(16))) + ((ulong)(ctx->GetU64(0))));
                    sub_003ACE70(ctx, ram);
                    if (((ulong)(ctx->GetU64(2))) == 0UL)
                    {
                        ctx->SetU64(17, ((ulong)(ctx->GetU64(18))));
                    }
                }
                if (((ulong)(ctx->GetU64(17))) != ((ulong)(ctx->GetU64(0))))
                {
                    ctx->SetS32(20, unchecked(1));
                }
                else
                {
                    ctx->SetU64(4, ((ulong)(ctx->GetU64(16))) + ((ulong)(ctx->GetU64(0))));
                    ctx->SetU64(31, ((ulong)(3636256UL)));
                    ctx->SetU64(17, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
                    sub_003ACD28(ctx, ram);
                    ctx->SetS32(3, unchecked(18));
                    if (((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(3))))
                    {
                        ctx->SetU64(31, ((ulong)(3636276UL)));
                        ctx->SetU64(4, ((ulong)(ctx->GetU64(16))) + ((ulong)(ctx->GetU64(0))));
                        sub_003ACE70(ctx, ram);
                        if (((ulong)(ctx->GetU64(2))) == 0UL)
                        {
                            ctx->SetU64(17, ((ulong)(ctx->GetU64(18))));
                        }
                    }
                    if (((ulong)(ctx->GetU64(17))) != ((ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetS32(20, unchecked(1));
                    }
                }
                _branch_cond = ((ulong)(ctx->GetU64(20))) == ((ulong)(ctx->GetU64(0)));
                // On success, the object at stack offset 16 supplies a pointer at offset 76. That
                // pointer's word at offset 8, plus 8, is the first argument to sub_003A23E0, and
                // the frame base is the second. Its result replaces the -1 in register 21.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u))));
                if (!_branch_cond)
                {
                    ctx->SetU64(5, ((ulong)(ctx->GetU64(29))) + ((ulong)(ctx->GetU64(0))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u))));
                    ctx->SetU64(31, ((ulong)(3636316UL)));
                    ctx->SetS32(4, unchecked(((int)(ctx->GetU32(4))) + (int)(8)));
                    sub_003A23E0(ctx, ram);
                    ctx->SetU64(21, ((ulong)(ctx->GetU64(2))) + ((ulong)(ctx->GetU64(0))));
                }
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))));
            }
            // Decrements the counter. The 16-bit mask makes 1 become 0 and test zero, while 0
            // wraps to 65535 and stays nonzero. Reaching zero calls sub_003AD7F8 with the halfword
            // at the counter address plus 4, plus 9, and with the word at 5439488-26344.
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(-1)));
            ctx->SetU64(3, ((ulong)(ctx->GetU64(2))) & ((ulong)(65535u)));
            _branch_cond = ((ulong)(ctx->GetU64(3))) != ((ulong)(ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
            if (!_branch_cond)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, unchecked(5439488));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) - 26344u)))));
                ctx->SetU64(31, ((ulong)(3636364UL)));
                ctx->SetS32(6, unchecked(((int)(ctx->GetU32(6))) + (int)(9)));
                sub_003AD7F8(ctx, ram);
            }
            // Register 2 is set to -1 so the shared test after the branches compares register 21
            // against -1.
            ctx->SetS32(2, unchecked(-1));
        }
        else
        {
            // Checks the saved header copy in register 4 for tag 7 with bit 4 set. Only then is
            // sub_003A8700 called on the last element, with its result kept in register 21.
            ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));
            ctx->SetS32(2, unchecked(7));
            _branch_cond = ((ulong)(ctx->GetU64(3))) == ((ulong)(ctx->GetU64(2)));
            ctx->SetU64(5, ((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))));
            if (_branch_cond)
            {
                ctx->SetS32(2, unchecked(((int)(ctx->GetU32(4))) >> (int)((uint)(4) & 0x1F)));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(2))) & ((ulong)(1u)));
            }
            _branch_cond = ((ulong)(ctx->GetU64(5))) == ((ulong)(ctx->GetU64(0)));
            ctx->SetS32(2, unchecked(-1));
            if (!_branch_cond)
            {
                ctx->SetU64(31, ((ulong)(3636412UL)));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(7))) + ((ulong)(ctx->GetU64(0))));
                sub_003A8700(ctx, ram);
                ctx->SetU64(21, ((ulong)(ctx->GetU64(2))) + ((ulong)(ctx->GetU64(0))));
                ctx->SetS32(2, unchecked(-1));
            }
        }
        // Only a result other than -1 reaches sub_0038C578, which is called with register 22 and
        // that result.
        _branch_cond = ((ulong)(ctx->GetU64(21))) == ((ulong)(ctx->GetU64(2)));
        ctx->SetU64(5, ((ulong)(ctx->GetU64(21))) + ((ulong)(ctx->GetU64(0))));
        if (!_branch_cond)
        {
            ctx->SetU64(31, ((ulong)(3636436UL)));
            ctx->SetU64(4, ((ulong)(ctx->GetU64(22))) + ((ulong)(ctx->GetU64(0))));
            sub_0038C578(ctx, ram);
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 76u))));
            // -33619968 sign-extended, OR 65535, gives a low word of 0xFDFFFFFF, which clears only
            // bit 25. Bit 25 is then set from whether the aligned stream word at register 23 is
            // nonzero: word 0 clears it and word 5 sets it. The updated word sits at offset 28 of
            // the object found at offset 76 of register 22.
            ctx->SetS32(4, unchecked(-33619968));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)))));
            ctx->SetU64(4, ((ulong)(ctx->GetU64(4))) | ((ulong)(65535u)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u))));
            ctx->SetU64(3, ((ulong)((((ulong)(ctx->GetU64(0))) < ((ulong)(ctx->GetU64(3)))) ? 1UL : 0UL)));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(2))) & ((ulong)(ctx->GetU64(4))));
            ctx->SetS32(3, unchecked((int)(((uint)(ctx->GetU32(3))) << (int)((uint)(25) & 0x1F))));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(2))) | ((ulong)(ctx->GetU64(3))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28u, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
        // The sign test uses the count before the shift, so a zero or negative count skips both
        // the indirect call and the decrement.
        _branch_cond = ctx->GetS64(2) <= 0L;
        ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) << (int)((uint)(2) & 0x1F)));
        if (!_branch_cond)
        {
            // Reloads the last element. Its offset 8 points at a table whose signed halfword at 16
            // is added to the element to form the first argument, and whose word at 20 is the call
            // target. Registers 5, 6 and 7 receive two addresses below 5111808 and the value 160.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u))));
            ctx->SetS32(5, unchecked(5111808));
            ctx->SetS32(6, unchecked(5111808));
            ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(ctx->GetU32(3))));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -6264));
            ctx->SetS32(8, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) - 4u)))));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + -6424));
            ctx->SetS32(7, unchecked(160));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u))));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u))));
            uint _branch_ctr = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, ((ulong)(3636540UL)));
            ctx->SetS32(4, unchecked(((int)(ctx->GetU32(8))) + ((int)(ctx->GetU32(4)))));
            RuntimeDispatcher.CallIndirect(_branch_ctr, ctx, ram);
            // Pops the element by reading the count again after the call and storing it minus one.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
            ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(-1)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), (uint)(ctx->GetU32(2)));
        }
        // Restores saved registers from the same slots used in the prologue before releasing the
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u))));
        ctx->SetS32(29, unchecked(((int)(ctx->GetU32(29))) + (int)(176)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Computes the next cursor value and continues in sub_00377D9C without a frame of its own.
    /// Register 5 points at the cursor word, register 7 keeps the caller's register 4, and register
    /// 4 is replaced by the word at 4849664-8332.
    /// </summary>
    public static void sub_00377D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x377D78, ctx, ram)) return;
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->SetS32(3, unchecked(-65536));
        ctx->SetU64(3, ((ulong)(ctx->GetU64(3))) | ((ulong)(65532u)));
        ctx->SetS32(2, unchecked(4849664));
        ctx->SetU64(7, ((ulong)(ctx->GetU64(4))) + ((ulong)(ctx->GetU64(0))));
        // Aligned cursor goes to register 6 and aligned+4 to register 2; cursor 13 gives 16 and
        // 20.
        ctx->SetS32(6, unchecked(((int)(ctx->GetU32(6))) + (int)(3)));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) - 8332u)))));
        ctx->SetU64(6, ((ulong)(ctx->GetU64(6))) & ((ulong)(ctx->GetU64(3))));
        ctx->SetS32(2, unchecked(((int)(ctx->GetU32(6))) + (int)(4)));
        sub_00377D9C(ctx, ram);
    }

    /// <summary>
    /// Expects register 5 as the cursor address, register 6 as the aligned cursor and register 2 as
    /// aligned+4. Register 4 must point to a block whose offset 4 is tested, and register 7 to a
    /// word that is tested, as sub_00377D78 sets up.
    /// </summary>
    public static void sub_00377D9C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x377D9C, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // The cursor is first written past the word, then advanced again by that word's value. An
        // aligned position 16 holding 10 leaves the cursor at 30.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
        ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2))) + (int)(ctx->GetU32(3))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)(ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u))));
        // Register 31 is reloaded before the branch so the no-call path has it. The call path
        // loads it again because setting the link for sub_003B35D8 overwrote it.
        bool _branch_cond = ((ulong)(ctx->GetU64(3))) == ((ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!_branch_cond)
        {
            // sub_003B35D8 runs only when the word at offset 4 of register 4 is nonzero and the
            // word at register 7 is zero.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)))));
            if (((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0))))
            {
                ctx->SetU64(31, ((ulong)(3636692UL)));
                sub_003B35D8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, unchecked(((int)(ctx->GetU32(29))) + (int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
