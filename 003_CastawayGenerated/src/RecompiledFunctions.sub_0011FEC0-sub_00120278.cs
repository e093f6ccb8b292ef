/*
 * Seven routines work on MIPS-style register state in CpuContext and on memory through Ps2Memory,
 * using $4–$8 for arguments, $2 for the result, $29 as stack pointer and $31 as return address,
 * and saving $16–$19 in a stack frame when they must survive calls. Each starts with
 * RuntimeDispatcher.CheckEntry and normally ends by passing $31 to RuntimeDispatcher.OnReturn. The
 * first two follow a pointer chain from the object at $4 to a second object and call through its
 * dispatch table at offset 816; they keep a third value in the field at +1652 and write 1 to the
 * word at +1952 of [$4+148] on success. The rest copy 12-byte records starting at offset 480 into
 * caller buffers, map a selector from 1 to 10 through a jump table to fixed addresses, return a
 * constant, or scan a pointer array for a nonzero word.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Entry: 0x0011FEC0
    public static void sub_0011FEC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, so no register or memory
        // below is touched on that path.
        if (RuntimeDispatcher.CheckEntry(0x0011FEC0, ctx, ram)) return;
        // The 48-byte frame holds $ra at offset 0, $17 at 16 and $16 at 32; both registers carry
        // values across the indirect calls and are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        // $17 keeps the incoming $4 for the whole routine, because $4 is overwritten as the first
        // argument of each indirect call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Follows the chain [$4+148] → +1828 → +236 → +188 into $16; no link is checked for zero,
        // so each must point to readable memory.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1652));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1828));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
        // The test on the word at +1652 is made before $16 is loaded. If that word is zero, the
        // calls and the clearing step are skipped and only the final flag write runs.
        bool branch_0011FEEC = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 188));
        if (!branch_0011FEEC)
        { // bne
            // Each indirect call reads the table pointer at $16+816, then a signed 16-bit
            // adjustment and a function address from a slot pair (here +72/+76). The first
            // argument is $16 plus the adjustment, so an adjustment of −4 passes $16−4. On this
            // first call $5 still holds the word read from +1652.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
            uint branchTarget0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0011FF00UL); // return address ($ra)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(branchTarget0, ctx, ram);
            // The table pointer is read again because $2 is not preserved across the call; this
            // call uses the +48/+52 slots.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
            uint branchTarget1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0011FF14UL); // return address ($ra)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(branchTarget1, ctx, ram);
            // +1652 is re-read because the calls may have changed it. If it is nonzero, its own
            // +8/+12 slot is called with $5 = 3, and the field is then cleared.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1652));
            bool branch_0011FF3C = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!branch_0011FF3C)
            { // bne
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint branchTarget2 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0011FF34UL); // return address ($ra)
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(branchTarget2, ctx, ram);
            }
            // sw $0, 0x674($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1652, (uint)ctx->GetS32(0));
        }
        // Runs on both paths: it writes 1 to +1952 of [$17+148], returns 1 in $2, and reloads $16,
        // $17 and $ra before freeing the frame.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(3, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1952, (uint)ctx->GetS32(3));
        uint returnTarget = ctx->GetU32(31);
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu
        RuntimeDispatcher.OnReturn(ctx, returnTarget);
    }

    // Entry: 0x0011FF60
    public static void sub_0011FF60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FF60, ctx, ram)) return;
        // The 80-byte frame holds $ra at 0, $19 at 16, $18 at 32, $17 at 48 and $16 at 64; $17
        // keeps the first argument and $19 the second across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $19, $5, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1828));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 188));
        // If the chain ends in zero, the routine returns at once; $2 is cleared first so that this
        // exit yields 0.
        bool branch_0011FF9C = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        if (!branch_0011FF9C)
        { // bne
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1652));
            // $18 records whether +1652 was already set on entry. Because $18 survives calls,
            // branchCond0 stays valid for the failure handling further down.
            ctx->SetU64(18, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL); // sltu
            bool branchCond0 = ctx->GetU64(18) == ctx->GetU64(0);
            if (branchCond0)
            { // beq
                // When +1652 is empty, sub_003C03B0 is called with 820 in $4, its result is passed
                // with $5 = 0 to sub_0012A6B8, and that result is stored at +1652.
                ctx->SetU64(31, 0x0011FFB0UL); // return address ($ra)
                ctx->SetS32(4, 820); // addiu $4, ...
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $4, $2, $zero
                ctx->SetU64(31, 0x0011FFBCUL); // return address ($ra)
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $zero
                sub_0012A6B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1652, (uint)ctx->GetS32(2));
                // The new value is called through its own +72/+76 slot with $16 as the second
                // argument; the first argument is the new value plus the slot's adjustment.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $5, $16, $zero
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 816));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                uint branchTarget3 = ctx->GetU32(6);
                ctx->SetU64(31, 0x0011FFD8UL); // return address ($ra)
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(branchTarget3, ctx, ram);
                // Both branches end with $3 holding $16's table, which the +480/+484 call below
                // needs.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            }
            // Calls $16's +480/+484 slot with this routine's second argument in $5; the result in
            // $2 decides success.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $5, $19, $zero
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 480));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 484));
            uint branchTarget4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0011FFF0UL); // return address ($ra)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(branchTarget4, ctx, ram);
            bool branch_00120024 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!branch_00120024)
            { // bne
                // On success, writes 1 to +1952 of [$17+148] and returns 1, the same finishing
                // step sub_0011FEC0 performs.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetS32(3, 1);
                ctx->SetS32(2, 1);
                // sw $3, 0x7A0($4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1952, (uint)ctx->GetS32(3));
            }
            else if (!branchCond0)
            {
                // On failure with a value that existed on entry, that value is left in place and 0
                // is returned.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
            }
            else
            {
                // On failure after the value was created here, it is passed to its +8/+12 slot
                // with $5 = 3 and the field is cleared. A failed call therefore leaves +1652
                // empty, as it was on entry.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1652));
                bool branch_00120040 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch_00120040)
                { // bne
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint branchTarget5 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00120020UL); // return address ($ra)
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(branchTarget5, ctx, ram);
                }
                // sw $0, 0x674($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1652, (uint)ctx->GetS32(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
            }
        }
        // Reloads $16–$19 and $ra from the offsets where they were saved; $2 carries the 1 or 0
        // set above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu
        uint returnTarget = ctx->GetU32(31);
        RuntimeDispatcher.OnReturn(ctx, returnTarget);
    }

    // Entry: 0x00120058
    public static void sub_00120058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120058, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Maps the selector in $5 to a result in $2. $3 = $5 − 1 is compared unsigned against 10,
        // so only $5 from 1 to 10 reaches the table; $5 = 0 gives −1, which is huge as unsigned,
        // and returns 0.
        ctx->SetS32(3, ctx->GetS32(5) + -1);
        ctx->SetU64(2, ctx->GetU64(3) < 10 ? 1UL : 0UL); // sltiu
        bool branch_00120074 = ctx->GetU64(2) == ctx->GetU64(0);
        // $ra is saved because one table case calls sub_0047DC18.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branch_00120074)
        { // bne
            ctx->SetS32(2, 4915200); // lui
            // The entry address is base + 4 × ($5 − 1); for $5 = 3 the entry lies 8 bytes past the
            // base. The word loaded there is the target that the switch matches.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -29744); // addiu
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint util_indirect_target_0 = ctx->GetU32(4);
            switch (util_indirect_target_0)
            {
                // Most cases return a fixed address formed from the same upper half plus a
                // per-case offset; the case at 1179988 returns 0.
                case 1179784:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30352); // addiu
                    break;
                case 1179796:
                {
                    // Calls sub_0047DC18, divides its result by 3, and uses only the remainder
                    // from HI to pick among three addresses.
                    ctx->SetU64(31, 0x0012009CUL); // return address ($ra)
                    sub_0047DC18(ctx, ram);
                    ctx->SetS32(3, 3); // addiu $3, $0, 3
                    ctx->SetS32(4, 1); // addiu
                    // div: signed 32-bit divide
                    int divA = ctx->GetS32(2);
                    int divB = ctx->GetS32(3);
                    // Follows signed 32-bit divide rules, with the quotient in LO and the
                    // remainder in HI; the zero-divisor and MinValue/−1 branches avoid .NET
                    // exceptions.
                    if (divB == 0) { ctx->LO = (ulong)(long)(divA >= 0 ? -1 : 1); ctx->HI = (ulong)(long)divA; }
                    else if (divA == int.MinValue && divB == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
                    else { ctx->LO = (ulong)(long)(int)(divA / divB); ctx->HI = (ulong)(long)(int)(divA % divB); }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                        RuntimeDispatcher.Break(ctx, ram, 7); // div by zero (MIPS break 0x1c00)
                    ctx->SetU64(5, ctx->HI); // mfhi $5
                    // Remainder 1 selects +30376, 0 selects +30360 and 2 selects +30392; for
                    // example 7, 6 and 8. A negative result gives a negative remainder (−4 gives
                    // −1), which passes the <2 test, is not zero, and yields 0.
                    bool branch_001200BC = ctx->GetU64(5) == ctx->GetU64(4);
                    ctx->SetS32(2, 4849664); // lui
                    if (!branch_001200BC)
                    { // bne
                        ctx->SetU64(2, ctx->GetS64(5) < 2 ? 1UL : 0UL); // slti
                        bool branch_001200E4 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (branch_001200E4)
                        {
                            ctx->SetS32(2, 2); // addiu $2, $0, 2
                            bool branch_001200F4 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(2, 4849664); // lui
                            if (branch_001200F4)
                            { // beq
                                ctx->SetS32(2, ctx->GetS32(2) + 30392); // addiu
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
                            }
                        }
                        else
                        {
                            bool branch_001200E0 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, 4849664); // lui
                            if (branch_001200E0)
                            { // beqz
                                ctx->SetS32(2, ctx->GetS32(2) + 30360); // addiu
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
                            }
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + 30376); // addiu
                    }
                    break;
                }
                case 1179904:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30408); // addiu
                    break;
                case 1179916:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30424); // addiu
                    break;
                case 1179928:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30432); // addiu
                    break;
                case 1179940:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30440); // addiu
                    break;
                case 1179952:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30456); // addiu
                    break;
                case 1179964:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30464); // addiu
                    break;
                case 1179976:
                    ctx->SetS32(2, 4849664); // lui
                    ctx->SetS32(2, ctx->GetS32(2) + 30472); // addiu
                    break;
                case 1179988:
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
                    break;
                // A target matched by no case goes to JumpIndirect, and this method returns at
                // once without running the epilogue below.
                default:
                    // jr: unknown target (jump table)
                    RuntimeDispatcher.JumpIndirect(util_indirect_target_0, ctx, ram);
                    return;
            }
        }
        else
        {
            // A selector outside 1–10 returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        uint returnTarget = ctx->GetU32(31);
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu
        RuntimeDispatcher.OnReturn(ctx, returnTarget);
    }

    // Entry: 0x00120168
    public static void sub_00120168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120168, ctx, ram)) return;
        // Returns 1 in $2 without touching the stack or memory.
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        uint returnTarget = ctx->GetU32(31);
        RuntimeDispatcher.OnReturn(ctx, returnTarget);
    }

    // Entry: 0x00120170
    public static void sub_00120170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120170, ctx, ram)) return;
        // $4 is copied to $2 so the object stays addressable after $4 becomes the callee's first
        // argument; $ra is saved because sub_003F4668 is called.
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $sp, $sp, -16
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $2, $4, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($sp)
        // ldl $3, 0x1e7($2)  [PS2 little-endian mem load]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 487);
        // ldr $3, 0x1e0($2)  [PS2 little-endian mem load]
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 480);
        // The ldl/ldr pair loads bytes +480..+487 into $3 whatever their alignment, and lw adds
        // the word at +488, so 12 bytes are copied. sdl/sdr likewise write 8 bytes at $5 without
        // alignment, then the word goes to $5+8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 488)); // lw $4, 0x1e8($2)
        // sdl $3, 0x7($5)  [PS2 little-endian mem store]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7);
        // sdr $3, 0x0($5)  [PS2 little-endian mem store]
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
        // sw $4, 0x8($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, (uint)ctx->GetS32(4));
        // ldl $3, 0x1f3($2)  [PS2 little-endian mem load]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 499);
        // ldr $3, 0x1ec($2)  [PS2 little-endian mem load]
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 492);
        // The second 12-byte record, from +492..+503, is copied the same way into the buffer at
        // $6.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 500)); // lw $4, 0x1f4($2)
        // sdl $3, 0x7($6)  [PS2 little-endian mem store]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        // sdr $3, 0x0($6)  [PS2 little-endian mem store]
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        // sw $4, 0x8($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, (uint)ctx->GetS32(4));
        // $8 picks the second argument to sub_003F4668: the word at +1660 when $8 is zero, +1664
        // otherwise. Both paths pass [object+148]+924 and the incoming $7, and leave the callee's
        // $2 as this routine's result.
        bool branch_001201BC = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148)); // lw $4, 0x94($2)
        if (branch_001201BC)
        { // beqz
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0)); // daddu
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1660)); // lw $5, 0x67c($2)
            ctx->SetU64(31, 0x001201C4UL); // return address ($ra)
            ctx->SetS32(4, ctx->GetS32(4) + 924); // addiu $4, ...
            sub_003F4668(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($sp)
        }
        else
        {
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0)); // daddu
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664)); // lw $5, 0x680($2)
            ctx->SetU64(31, 0x001201DCUL); // return address ($ra)
            ctx->SetS32(4, ctx->GetS32(4) + 924); // addiu $4, ...
            sub_003F4668(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($sp)
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 16
        uint returnTarget = ctx->GetU32(31);
        RuntimeDispatcher.OnReturn(ctx, returnTarget);
    }

    // Entry: 0x001201E8
    public static void sub_001201E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001201E8, ctx, ram)) return;
        // Copies one 12-byte record from $4 into the buffer at $6. The source offset is 480 + 12 ×
        // $5, so 0 → 480, 2 → 504 and 3 → 516; any other $5, including 1, copies nothing.
        ctx->SetS32(2, 2); // addiu $2, $0, 2
        bool branch_001201E8 = ctx->GetU64(5) == ctx->GetU64(2);
        // The slti result is computed before the ==2 test so that $2 already holds ($5 < 3,
        // signed) for the next branch; on the ==2 path, loaded data then overwrites it.
        ctx->SetU64(2, ctx->GetS64(5) < 3 ? 1UL : 0UL); // slti
        if (branch_001201E8)
        { // beq
            // ldl $2, 0x1f7($4)  [PS2 little-endian mem load]
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 511);
            // ldr $2, 0x1f0($4)  [PS2 little-endian mem load]
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 504);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512)); // lw $3, 0x1f8($4)
            // sdl $2, 0x7($6)  [PS2 little-endian mem store]
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
            // sdr $2, 0x0($6)  [PS2 little-endian mem store]
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            // sw $3, 0x8($6)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, (uint)ctx->GetS32(3));
        }
        else if (ctx->GetU64(2) == ctx->GetU64(0))
        { // beqz
            // Reached for $5 ≥ 3; only exactly 3 copies.
            ctx->SetS32(2, 3); // addiu $2, $0, 3
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                // ldl $2, 0x20b($4)  [PS2 little-endian mem load]
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 523);
                // ldr $2, 0x204($4)  [PS2 little-endian mem load]
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 516);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 524)); // lw $3, 0x20c($4)
                // sdl $2, 0x7($6)  [PS2 little-endian mem store]
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
                // sdr $2, 0x0($6)  [PS2 little-endian mem store]
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
                // sw $3, 0x8($6)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, (uint)ctx->GetS32(3));
            }
        }
        else if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            // ldl $2, 0x1e7($4)  [PS2 little-endian mem load]
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 487);
            // ldr $2, 0x1e0($4)  [PS2 little-endian mem load]
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 480);
            // Reached for $5 < 3 other than 2; only 0 copies, so 1 and negative values do nothing.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 488)); // lw $3, 0x1e8($4)
            // sdl $2, 0x7($6)  [PS2 little-endian mem store]
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
            // sdr $2, 0x0($6)  [PS2 little-endian mem store]
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            // sw $3, 0x8($6)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, (uint)ctx->GetS32(3));
        }
        uint returnTarget = ctx->GetU32(31);
        RuntimeDispatcher.OnReturn(ctx, returnTarget);
    }

    // Entry: 0x00120278
    public static void sub_00120278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120278, ctx, ram)) return;
        // Bounds an array of 4-byte pointers by the words at +532 (start) and +536 (end). The
        // count is (end − start) >> 2; start 1000 and end 1012 give 3. A count of zero or less
        // returns 0 without reading the array.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 532));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 536));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // subu
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool branch_0012028C = ctx->GetS64(2) <= 0L;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        if (!branch_0012028C)
        { // blez
            // $4 walks the array 4 bytes per step and $3 counts down the entries left.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // daddu
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
            bool branch_001202A4;
            do
            {
                // Each entry is dereferenced without a zero check, then its word at +8 is read; a
                // zero there skips the entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                bool branch_00120288 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                if (!branch_00120288)
                { // beqz
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196));
                    // $5 becomes 1 once any word at +196 is nonzero, and the OR keeps it at 1. The
                    // loop still visits every entry rather than stopping early.
                    ctx->SetU64(5, ctx->GetU64(5) | (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL)); // sltu + or
                }
                branch_001202A4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (!branch_001202A4);
        }
        // Returns 1 if any entry qualified, otherwise 0.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        uint returnTarget = ctx->GetU32(31);
        RuntimeDispatcher.OnReturn(ctx, returnTarget);
    }
}
