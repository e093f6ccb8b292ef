/*
 * Sets up an object whose address arrives in register 4. It copies the other argument registers
 * into the object's fields and attaches a series of buffers and callbacks to it. When every step
 * succeeds, it records the object in a global word and returns 1 in register 2; otherwise it
 * returns 0. Registers live in the shared CpuContext and memory in the ram block, so each call
 * here has its arguments set in registers 4 to 9 just before it and its result read from register
 * 2 just after. Registers 16 to 21 hold values across those calls, so they are saved on entry and
 * restored at the end. A pointer kept in the word at 0x4A0000 minus 592 is repeatedly asked,
 * through its dispatch table, for a value that is then handed to sub_003BFC60.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function 00425B68
    public static void sub_00425B68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, nothing else runs:
        // no frame is built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x00425B68, ctx, ram)) return;
        // Opens a 112-byte frame with register 29 as the stack pointer. The six 16-byte slots at
        // offsets 16 to 96 hold registers 16 to 21 at full 128-bit width, and offset 0 holds the
        // return address from register 31; all are read back before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // 4849664 is 0x4A0000, the base for the global words at +16176 and +16180 and, through
        // 32-bit wraparound, at -592.
        ctx->SetS32(16, 4849664);
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Copies the arguments into saved registers so they survive the calls, with register 0 as
        // the zero operand of each copy. Register 17 keeps the object from register 4, 18 keeps
        // register 7, 19 keeps register 5 and 20 keeps register 6.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // If the word at base + 16180 is nonzero, two routines run first and the word is then set
        // to zero. A later entry that finds it zero skips both calls.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 16180));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 4348844 /*0x425BAC*/); sub_00476290(ctx, ram);
            ctx->SetU64(31, 4348852 /*0x425BB4*/); sub_0046CA78(ctx, ram);
            Write32(ctx, ram, ctx->GetU32(16) + 16180, ctx->GetU32(0));
        }
        // Reloads the base into register 16 whichever path was taken. The copy made in register 21
        // keeps the base reachable after register 16 is reused below.
        ctx->SetS32(16, 4849664);
        // Stores the three kept arguments at object offsets 316, 100 and 352, then zeroes the
        // words at 320, 296, 96, 328, 364, 356 and 360. Later code tests or overwrites these from
        // known values.
        Write32(ctx, ram, ctx->GetU32(17) + 316, ctx->GetU32(18));
        Write32(ctx, ram, ctx->GetU32(17) + 100, ctx->GetU32(19));
        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(17) + 352, ctx->GetU32(20));
        Write32(ctx, ram, ctx->GetU32(17) + 320, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 296, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 96, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 328, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 364, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 356, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 360, ctx->GetU32(0));
        // The offset 4294966704 wraps, so 0x4A0000 + 4294966704 mod 2^32 = 0x49FDB0, which is base
        // - 592. The word there is a pointer; its word at +32 gives a table. That table's signed
        // 16-bit entry at +128 is added to the pointer to form register 4, and its word at +132 is
        // the call target. The same sequence recurs before each request below.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294966704));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 128));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132));
        {
            uint __t = ctx->GetU32(2);
            ctx->SetU64(31, 4348928 /*0x425C00*/);
            // The target is latched into __t before register 4 is rebuilt. Register 4 becomes
            // pointer plus the sign-extended adjustment; for example, an adjustment of -8 moves it
            // back eight bytes.
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__t, ctx, ram);
        }
        // The second argument is 1441792 | 43008 = 0x160000 | 0xA800 = 1484800. Register 6 is 64
        // and registers 7 and 8 are zero. The result is stored at object +148, and the same
        // 1484800 is passed with it to sub_0046BFD0 later.
        ctx->SetS32(5, 1441792);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 43008);
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4348956 /*0x425C1C*/); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
        Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(2));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294966704));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 128));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132));
        {
            uint __t = ctx->GetU32(2);
            ctx->SetU64(31, 4348984 /*0x425C38*/);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__t, ctx, ram);
        }
        // Makes the same request with 1310720. The result is kept in register 3 and stored at
        // +152, while +148 is reloaded into register 2 so both results can be tested.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 1310720);
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4349008 /*0x425C50*/); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 148));
        Write32(ctx, ram, ctx->GetU32(17) + 152, ctx->GetU32(3));
        // Success needs +148 and +152 both nonzero and then a nonzero result from sub_004301C8.
        // Any zero leaves buffersReady false, skips the whole setup below and ends in a return of
        // 0.
        bool buffersReady = false;
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // 5832704 + 28304 = 5861008, held in register 16 as the first argument to
            // sub_004301C8. Register 20 keeps 5832704 so the same address can be rebuilt for later
            // calls.
            ctx->SetS32(16, 5832704);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // This is a second dispatch form. The pointer is the word stored at object +100,
                // which is the original register 5 argument. Its table is at +40, the adjustment
                // is at +72 and the target is at +76.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 100));
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 40));
                ctx->SetS32(16, ctx->GetS32(16) + 28304);
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 72));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 76));
                {
                    uint __t = ctx->GetU32(2);
                    ctx->SetU64(31, 4349064 /*0x425C88*/);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__t, ctx, ram);
                }
                // Calls sub_004301C8 with 5861008, the dispatch result, the words at +352 and
                // +316, the value 2 and zero.
                ctx->SetZ32(6, Read32(ctx, ram, ctx->GetU32(17) + 352));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetZ32(7, Read32(ctx, ram, ctx->GetU32(17) + 316));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(8, 2);
                ctx->SetU64(31, 4349092 /*0x425CA4*/); ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0)); sub_004301C8(ctx, ram);
                buffersReady = !(ctx->GetU64(2) == ctx->GetU64(0));
                // This 1 is what the success path writes to +364. On the failure path register 2
                // is overwritten with 0 before returning.
                ctx->SetS32(2, 1);
            }
        }
        bool registered = false;
        if (buffersReady)
        {
            Write32(ctx, ram, ctx->GetU32(17) + 200, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 364, ctx->GetU32(2));
            // Register 18 points at a three-word record at object +156. Offset 0 receives the
            // dispatch result, offset 4 the sub_003BFC60 result and offset 8 the value 262144. The
            // records at +104 and +244 use the same layout.
            ctx->SetS32(18, ctx->GetS32(17) + 156);
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(21) + 4294966704));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 128));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132));
            {
                uint __t = ctx->GetU32(2);
                ctx->SetU64(31, 4349144 /*0x425CD8*/);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // If the dispatch returns zero, sub_003BD250 runs and its result becomes register 4
            // instead. Register 16 still holds the zero, so offset 0 of the record is stored as 0
            // in that case.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 4349164 /*0x425CEC*/); sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetS32(5, 262144);
            ctx->SetS32(6, 64);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349188 /*0x425D04*/); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
            Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            ctx->SetS32(2, 262144);
            Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
            Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
            // Register 19 is repointed at the second record, object +104. The register 5 argument
            // it held was already stored at +100.
            ctx->SetS32(19, ctx->GetS32(17) + 104);
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(21) + 4294966704));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 128));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132));
            {
                uint __t = ctx->GetU32(2);
                ctx->SetU64(31, 4349232 /*0x425D30*/);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 4349252 /*0x425D44*/); sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetS32(5, 262144);
            ctx->SetS32(6, 64);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349276 /*0x425D5C*/); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
            Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(16));
            ctx->SetS32(2, 262144);
            // Rebuilds 5861008 from register 20 for the next three calls. Register 18 moves to the
            // third record at +244 before the first call.
            ctx->SetS32(16, ctx->GetS32(20) + 28304);
            Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 131072);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349316 /*0x425D84*/);
            ctx->SetS32(18, ctx->GetS32(17) + 244);
            sub_004397D8(ctx, ram);
            // sub_00439948 receives (5861008, 0, 1), and sub_004399A8 then receives (5861008, 0,
            // 0).
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349332 /*0x425D94*/); ctx->SetS32(6, 1); sub_00439948(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349348 /*0x425DA4*/); ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); sub_004399A8(ctx, ram);
            // Zeroes the words at +288 and +292 before the third record is filled.
            Write32(ctx, ram, ctx->GetU32(17) + 288, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 292, ctx->GetU32(0));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(21) + 4294966704));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 128));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132));
            {
                uint __t = ctx->GetU32(2);
                ctx->SetU64(31, 4349380 /*0x425DC4*/);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 4349400 /*0x425DD8*/); sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // The third record at +244 uses 131072 in place of 262144, both in the call and at its
            // offset 8.
            ctx->SetS32(5, 131072);
            ctx->SetS32(6, 64);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349424 /*0x425DF0*/); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
            Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            ctx->SetS32(2, 131072);
            Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
            Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
            // Register 16 becomes object + 16, the first argument of the six calls that follow.
            // The words at +300, +308 and +312 are zeroed and +304 is set to 1 beforehand.
            ctx->SetS32(3, 1);
            ctx->SetS32(16, ctx->GetS32(17) + 16);
            Write32(ctx, ram, ctx->GetU32(17) + 300, ctx->GetU32(0));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 148));
            // sub_0046BFD0 gets object + 16, the +148 result and 1484800, the same value that
            // result was requested with.
            ctx->SetS32(6, 1441792);
            Write32(ctx, ram, ctx->GetU32(17) + 308, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(17) + 312, ctx->GetU32(0));
            ctx->SetU64(6, ctx->GetU64(6) | 43008);
            ctx->SetU64(31, 4349484 /*0x425E2C*/);
            Write32(ctx, ram, ctx->GetU32(17) + 304, ctx->GetU32(3));
            sub_0046BFD0(ctx, ram);
            // 4390912 + 23504 = 4414416. Each sub_00470D78 call takes (object + 16, selector, 0,
            // address, object). The first uses selector 0 with 4414416; the second uses selector 2
            // with 4325376 + 26192 = 4351568.
            ctx->SetS32(7, 4390912);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + 23504);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349512 /*0x425E48*/);
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00470D78(ctx, ram);
            ctx->SetS32(7, 4325376);
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + 26192);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4349540 /*0x425E64*/); ctx->SetS32(5, 2); sub_00470D78(ctx, ram);
            // Each sub_0046CC30 call takes (object + 16, selector, address, object). Selector 1
            // goes with 4325376 + 26568 = 4351944, selector 4 with 4390912 + 23664 = 4414576, and
            // selector 0 with 4390912 + 23496 = 4414408.
            ctx->SetS32(6, 4325376);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 26568);
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 4349564 /*0x425E7C*/); ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0)); sub_0046CC30(ctx, ram);
            ctx->SetS32(6, 4390912);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 23664);
            ctx->SetS32(5, 4);
            ctx->SetU64(31, 4349588 /*0x425E94*/); ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0)); sub_0046CC30(ctx, ram);
            ctx->SetS32(6, 4390912);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 23496);
            ctx->SetU64(31, 4349612 /*0x425EAC*/); ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0)); sub_0046CC30(ctx, ram);
            // Zeroes +324 before the last two dispatch requests.
            Write32(ctx, ram, ctx->GetU32(17) + 324, ctx->GetU32(0));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(21) + 4294966704));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 128));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132));
            {
                uint __t = ctx->GetU32(2);
                ctx->SetU64(31, 4349640 /*0x425EC8*/);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
            // Both requests use 131072 | 21248 = 152320, and their results go to +88 and +92.
            ctx->SetS32(5, 131072);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 21248);
            ctx->SetS32(6, 64);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349668 /*0x425EE4*/); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
            Write32(ctx, ram, ctx->GetU32(17) + 88, ctx->GetU32(2));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(21) + 4294966704));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 128));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132));
            {
                uint __t = ctx->GetU32(2);
                ctx->SetU64(31, 4349696 /*0x425F00*/);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
            ctx->SetS32(5, 131072);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 21248);
            ctx->SetS32(6, 64);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4349724 /*0x425F1C*/); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 88));
            Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetU32(3));
            // The final step needs both results nonzero. It then calls sub_00426B30 with the
            // object and 2, stores the object address in the global word at base + 16176, and
            // returns 1.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 4349756 /*0x425F3C*/); ctx->SetS32(5, 2); sub_00426B30(ctx, ram);
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(2, 1);
                    Write32(ctx, ram, ctx->GetU32(3) + 16176, ctx->GetU32(17));
                    registered = true;
                }
            }
        }
        // Every other path arrives here with registered false and returns 0 in register 2.
        if (!registered)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores registers 16 to 21 and the return address from the slots filled at entry.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)+0));
        // Releases the 112-byte frame.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Returns through the dispatcher to the address restored in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
