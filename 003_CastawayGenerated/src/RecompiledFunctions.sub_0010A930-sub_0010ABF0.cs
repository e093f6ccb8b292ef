/*
 * Runs guest MIPS routines against the CpuContext register file and the guest memory block `ram`.
 * Each routine takes an object address in $4 and keeps it in callee-saved $16 or $17 for the whole
 * body. Each tests one bit of the 32-bit flag word at object offset 1708 (bit 20, 22 or 25). Only
 * when that bit is set does it read a state byte, call helpers such as sub_001210E8 and
 * sub_001C0238, and update the word at offset 188, the flag word and the state byte. All three
 * build the same 64-byte stack frame: they save $16, $17 and $31, zero the word at sp+4, and undo
 * the frame before passing $31 to RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Handles bit 20 of the flag word. When the bit is set, it maps the state byte at offset 1638
    /// to an id and obtains a value through sub_001C0238. It then swaps the word held at offset
    /// 188. The state byte is reset to zero on every path that reaches the epilogue; the
    /// indirect-jump default is the one path that does not.
    /// </summary>
    public static unsafe void sub_0010A930(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before $29 or any register is changed,
        // so nothing here needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x10A930, ctx, ram)) return;
        // "addiu $29,$29,-64"  [10A930] rs=29 rt=29
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (int)-64)));
        // "lui $3,16"  [10A934] rt=3 imm=16
        ctx->SetS32(3, (int)1048576);
        // "sq $16,48($29)"  [10A938] base=29 rt=16 offset=48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetVec(16));
        // "daddiu $5,$0,-1"  [10A93C] rs=0 rt=5 imm=0xFFFF
        ctx->SetS32(5, (int)-1);
        // "sq $17,32($29)"  [10A940] base=29 rt=17 offset=32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetVec(17));
        // "daddu $16,$4,$0"  [10A944] rs=4 rt=0 rd=16
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // "sd $31,16($29)"  [10A948] base=29 rt=31 offset=16
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetU64(31));
        // "lw $2,1708($16)"  [10A94C] base=16 rt=2 offset=1708
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1708)));
        // "and $2,$2,$3"  [10A950] rs=2 rt=3 rd=2
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        {
            // The condition is taken before the zero store because that store is the branch delay
            // slot and runs on both paths. The zeroed word at sp+4 is later passed by address in
            // $7.
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            // "sw $0,4($29)"  [10A958] base=29 rt=0 offset=4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(4), ctx->GetU32(0));
            // Bit 20 clear skips all work; only the byte reset and the epilogue below still run.
            if (!c)
            {
                // "lbu $2,1638($16)"  [10A95C] base=16 rt=2 offset=1638
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(1638)));
                // "daddiu $4,$2,-5"  [10A960] rs=2 rt=4 imm=0xFFFB
                ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)-5));
                // "sltiu $3,$4,11"  [10A964] rs=4 rt=3 imm=0xB
                ctx->SetU64(3, ctx->GetU64(4) < (ulong)(11) ? 1u : 0u);
                {
                    // $4 is the byte minus 5, sign-extended, and the unsigned compare against 11
                    // accepts only bytes 5 to 15 (index 0 to 10). For example, byte 3 gives -2,
                    // which compares as a huge unsigned value, so d is true and $5 keeps the -1
                    // set in the prologue.
                    bool d = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)4849664);
                    if (!d)
                    {
                        // The table entry address is index*4 + 0x4A0000 + 29936, that is 0x4A74F0
                        // + 4*index. For example, byte 7 gives index 2, which reads the word at
                        // 0x4A74F8.
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + 29936);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        uint target = ctx->GetU32(4);
                        bool lookUp = true;
                        // The loaded word is a guest code address. Each known target sets the
                        // constant for $5, and 0x10A9C0 leaves $5 at -1 so the later step is
                        // skipped. Any other target goes to RuntimeDispatcher.JumpIndirect and
                        // returns without the epilogue below, so the frame, saved registers and
                        // state byte are not restored here.
                        switch (target)
                        {
                            case 0x10A988:
                                ctx->SetS32(5, 60);
                                break;
                            case 0x10A990:
                                ctx->SetS32(5, 58);
                                break;
                            case 0x10A998:
                                ctx->SetS32(5, 62);
                                break;
                            case 0x10A9A0:
                                ctx->SetS32(5, 63);
                                break;
                            case 0x10A9A8:
                                ctx->SetS32(5, 64);
                                break;
                            case 0x10A9B0:
                                ctx->SetS32(5, 61);
                                break;
                            case 0x10A9C0:
                                lookUp = false;
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                return;
                        }
                        if (lookUp)
                        {
                            // sub_001210E8 receives the object in $4 and the case constant in $5;
                            // its $2 result becomes the $5 tested against -1 below.
                            ctx->SetU64(31, 0x10A9BCul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001210E8(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                    }
                }
                // $5 equal to -1 means no id: the byte was out of range, the target was 0x10A9C0,
                // or sub_001210E8 returned -1. $6 = sp is set on both paths as a delay slot.
                ctx->SetS32(2, -1);
                bool j = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                if (!j)
                {
                    // sub_001C0238 gets the word at offset 144 in $4, the id in $5, sp in $6, and
                    // sp OR 4 in $7, which addresses the zeroed word at sp+4 when bit 2 of sp is
                    // clear. $17 takes the bit-20 mask here for use after the call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(144)));
                    ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                    ctx->SetU64(31, 0x10A9DCul);
                    ctx->SetS32(17, 1048576);
                    sub_001C0238(ctx, ram);
                    // Bit 20 is re-read from memory after the call. $2 receives the word at sp in
                    // the delay slot and is used as a pointer on both paths below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1708)));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
                    bool k = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!k)
                    {
                        // With bit 20 still set, nothing happens when offset 188 holds zero or
                        // already equals the word that the stack word points to.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(188)));
                        if (ctx->GetU64(5) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            if (ctx->GetU64(5) != ctx->GetU64(3))
                            {
                                bool l = ctx->GetU64(5) == ctx->GetU64(0);
                                // The old offset-188 value goes to sub_0040DE70 with $4 = 0x580000
                                // + 21856 = 0x585560 and $6 = 1. Offset 188 is then zeroed, and
                                // bit 20 is cleared with mask 0xFFEFFFFF, built as -1114112
                                // (0xFFEF0000) OR 0xFFFF.
                                ctx->SetS32(4, 5767168);
                                if (!l)
                                {
                                    ctx->SetS32(6, 1);
                                    ctx->SetU64(31, 0x10AA18ul);
                                    ctx->SetS32(4, ctx->GetS32(4) + 21856);
                                    sub_0040DE70(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1708)));
                                    ctx->SetS32(2, -1114112);
                                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(188), ctx->GetU32(0));
                                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1708), ctx->GetU32(3));
                                }
                                // After the swap, sub_0011F398 receives the object in $4 and sp in
                                // $5.
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x10AA3Cul);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_0011F398(ctx, ram);
                            }
                        }
                    }
                    else
                    {
                        // With bit 20 clear, the word that the stack word points to goes to
                        // sub_004128A0 with $4 = 0x585560. The stack word is then re-read, its
                        // target is stored at offset 188, and bit 20 is set from the mask kept in
                        // $17.
                        ctx->SetS32(4, 5767168);
                        ctx->SetS32(4, ctx->GetS32(4) + 21856);
                        ctx->SetU64(31, 0x10AA54ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_004128A0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1708)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(188), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1708), ctx->GetU32(2));
                    }
                }
                // Runs on every path through the enabled branch. If bit 20 is set and offset 188
                // is nonzero, the value goes to sub_0040DE70 with $6 = 1, and both are cleared. So
                // a nonzero X stored just above is handed on and cleared again at once.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1708)));
                ctx->SetS32(3, 1048576);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(188)));
                    bool n = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(6, 1);
                    if (!n)
                    {
                        ctx->SetS32(4, 5767168);
                        ctx->SetU64(31, 0x10AA98ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 21856);
                        sub_0040DE70(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1708)));
                        ctx->SetS32(2, -1114112);
                        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(188), ctx->GetU32(0));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1708), ctx->GetU32(3));
                    }
                }
            }
        }
        // The state byte at 1638 is zeroed whether or not bit 20 was set.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + (uint)(1638), (byte)ctx->GetU32(0));
        // Restores $16 and $17 as full 128-bit values and $31, then pops the 64-byte frame before
        // returning through $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Handles bit 22 (mask 0x400000) of the flag word and clears it as soon as it is seen. State
    /// byte 1637 equal to 5 uses id 18, 9 uses id 59, and any other value just zeroes the byte. If
    /// the bit is clear, the byte is left untouched.
    /// </summary>
    public static unsafe void sub_0010AAC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x10AAC8, ctx, ram)) return;
        // "addiu $29,$29,-64"  [10AAC8] rs=29 rt=29
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (int)-64)));
        // "lui $2,64"  [10AACC] rt=2 imm=64
        ctx->SetS32(2, (int)4194304);
        // "sq $17,32($29)"  [10AAD0] base=29 rt=17 offset=32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetVec(17));
        // "sq $16,48($29)"  [10AAD4] base=29 rt=16 offset=48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetVec(16));
        // "daddu $17,$4,$0"  [10AAD8] rs=4 rt=0 rd=17
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // "sd $31,16($29)"  [10AADC] base=29 rt=31 offset=16
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetU64(31));
        // "lw $5,1708($17)"  [10AAE0] base=17 rt=5 offset=1708
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(1708)));
        // "and $2,$5,$2"  [10AAE4] rs=5 rt=2 rd=2
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        {
            // The condition is evaluated before the zero store to sp+4, which is the branch delay
            // slot and runs on both paths.
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            // "sw $0,4($29)"  [10AAEC] base=29 rt=0 offset=4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(4), ctx->GetU32(0));
            if (!b)
            {
                // -4259840 is 0xFFBF0000, and OR 0xFFFF gives 0xFFBFFFFF. This clears bit 22 in
                // the value read into $5, and the write happens before any state check, so the bit
                // is consumed whichever case follows.
                ctx->SetS32(2, -4259840);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (uint)(1637)));
                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                ctx->SetS32(3, 5);
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                bool c = ctx->GetU64(4) != ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(1708), ctx->GetU32(2));
                if (!c)
                {
                    // State 5: the id comes from sub_001210E8 with 18, then sub_001C0238 runs with
                    // the same argument layout as in sub_0010A930.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x10AB18ul);
                    ctx->SetS32(5, 18);
                    sub_001210E8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(144)));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x10AB2Cul);
                    ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                    sub_001C0238(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(2, 5767168);
                    // $16 is reused to hold 0x585560 across the following calls; the caller's $16
                    // comes back from sp+48 in the epilogue.
                    ctx->SetS32(16, ctx->GetS32(2) + 21856);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(31, 0x10AB44ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The $2 result of sub_0040D9C0 picks the next call. Nonzero leads to
                    // sub_0040DD78, and zero leads to sub_0040DE70; both get 0x585560, the value
                    // that the stack word points to, and $6 = 1.
                    sub_0040D9C0(ctx, ram);
                    bool d = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (d)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 0x10ABC0ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0040DD78(ctx, ram);
                        // The state byte is cleared after either call, so a state is acted on
                        // once.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 0x10AB5Cul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0040DE70(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                    }
                }
                else
                {
                    // Only state 9 runs the same sequence, with id 59; any other value falls to
                    // the plain byte reset.
                    ctx->SetS32(2, 9);
                    if (ctx->GetU64(4) != ctx->GetU64(2))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x10AB7Cul);
                        ctx->SetS32(5, 59);
                        sub_001210E8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(144)));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x10AB90ul);
                        ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, 5767168);
                        ctx->SetS32(16, ctx->GetS32(2) + 21856);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(31, 0x10ABA8ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0040D9C0(ctx, ram);
                        bool f = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // Here zero from sub_0040D9C0 selects sub_0040DE70 and nonzero selects
                        // sub_0040DD78, the same mapping as in the state-5 path.
                        if (f)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetU64(31, 0x10ABD8ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            sub_0040DE70(ctx, ram);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetU64(31, 0x10ABC0ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            sub_0040DD78(ctx, ram);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                        }
                    }
                }
            }
        }
        // Epilogue: restores $16, $17 and $31, pops 64 bytes and returns through $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same flow as sub_0010AAC8 but for bit 25 of the flag word. State 5 uses id 18, state 9 uses
    /// id 59, and the result of sub_0040D9C0 selects sub_0040DD78 or sub_0040DE70.
    /// </summary>
    public static unsafe void sub_0010ABF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x10ABF0, ctx, ram)) return;
        // "addiu $29,$29,-64"  [10ABF0] rs=29 rt=29
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (int)-64)));
        // 33554432 is 0x2000000, the bit-25 mask tested against the flag word.
        ctx->SetS32(2, (int)33554432);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(1708)));
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        {
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(4), ctx->GetU32(0));
            if (!b)
            {
                // -33619968 is 0xFDFF0000, and OR 0xFFFF gives 0xFDFFFFFF. This clears bit 25, and
                // the result is written back before the state check.
                ctx->SetS32(2, -33619968);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (uint)(1637)));
                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                ctx->SetS32(3, 5);
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                // The compare is taken before the flag store, which is the delay slot and runs on
                // both paths.
                bool c = ctx->GetU64(4) != ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(1708), ctx->GetU32(2));
                if (!c)
                {
                    // State 5: sub_001210E8 with 18 gives the id for sub_001C0238, whose stack
                    // word then locates the value passed on.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x10AC40ul);
                    ctx->SetS32(5, 18);
                    sub_001210E8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(144)));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x10AC54ul);
                    ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                    sub_001C0238(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(2, 5767168);
                    ctx->SetS32(16, ctx->GetS32(2) + 21856);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(31, 0x10AC6Cul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // A nonzero result from sub_0040D9C0 leads to sub_0040DD78, and zero leads to
                    // sub_0040DE70; both get $4 = 0x585560 from $16 and $6 = 1.
                    sub_0040D9C0(ctx, ram);
                    bool d = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (d)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 0x10ACE8ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0040DD78(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 0x10AC84ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0040DE70(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                    }
                }
                else
                {
                    // State 9 repeats the sequence with id 59; any other state value only zeroes
                    // byte 1637.
                    ctx->SetS32(2, 9);
                    if (ctx->GetU64(4) != ctx->GetU64(2))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x10ACA4ul);
                        ctx->SetS32(5, 59);
                        sub_001210E8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(144)));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x10ACB8ul);
                        ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, 5767168);
                        ctx->SetS32(16, ctx->GetS32(2) + 21856);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(31, 0x10ACD0ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0040D9C0(ctx, ram);
                        bool f = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (f)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetU64(31, 0x10AD00ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            sub_0040DE70(ctx, ram);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetU64(31, 0x10ACE8ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            sub_0040DD78(ctx, ram);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)(1637), (byte)ctx->GetU32(0));
                        }
                    }
                }
            }
        }
        // Restores the saved registers, releases the 64-byte frame and hands $31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
