/*
 * Runs one routine on an emulated CPU state: all values live in numbered registers of ctx or in
 * the ram image, and each call exchanges arguments and results through those registers, not
 * through C# parameters. It builds a 176-byte stack frame that saves the registers it reuses. It
 * then takes a pointer in register 20 from a global word, and only when that pointer is non-zero
 * does it do the main work. That work scales a float by the ratio of two integer results from an
 * object's dispatch table, sets up a sub-object 512 bytes into register 20, and hands the second
 * argument, kept in register 19, to a chain of helpers and table calls. One more table call on a
 * second global object follows, then the frame is restored.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // === Function: sub_00269878 ===
    public static unsafe void sub_00269878(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, before the stack pointer or
        // any saved register is changed, so no cleanup is needed on that path.
        if (RuntimeDispatcher.CheckEntry(2529400u, ctx, ram)) return;
        
        // Register 29 is the stack pointer; the 176 bytes reserved here are given back at the end
        // of the routine. Offsets 0 to 15 form a local block, and offsets 16 to 167 hold the saved
        // registers.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        
        // Keeps the second argument (register 5) in register 19, because register 5 is reused for
        // call arguments below; adding register 0 is the copy idiom used throughout.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        
        // Register 31 is saved because every call below overwrites it with the value the callee
        // later hands to OnReturn; it is restored before this routine's own OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(22));
        
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(21));
        
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
        
        // Reads the word at offset 32 of the first argument; register 20 keeps register 0's value
        // unless this word equals register 0, in which case register 20 is loaded from the global
        // word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
        bool cond_0xa2a1b31c = !(ctx->GetU64(2) == ctx->GetU64(0));
        
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        
        if (!cond_0xa2a1b31c)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19584));
        }
        
        bool cond_0x21058e42 = ctx->GetU64(20) == ctx->GetU64(0);
        
        // Register 22 is the base for the global block at base+19760 (register 21). Several fields
        // of that block are read or cleared below: 376, 380, 384, 400, 448, 452 and 464.
        ctx->SetS32(22, 5308416);
        
        if (!(cond_0x21058e42))
        {
            ctx->SetS32(21, ctx->GetS32(22) + 19760);
            ctx->SetS32(16, 4849664);
            // The first helper gets the global block in register 4 and its field at 464 in
            // register 5. The second helper gets the same block with register 20 as its second
            // argument.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 464));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2529504);
            // Register 18 points 512 bytes into register 20's object. The same dispatch-table
            // layout (table at +156, entry at +16/+20) is used later on the object 512 bytes past
            // the global field at 384.
            ctx->SetS32(18, ctx->GetS32(20) + 512);
            sub_0034A450(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2529516);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_0034A440(ctx, ram);
            ctx->SetU64(31, 2529524);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003455D0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
            // The float result of sub_003455D0 is kept in f21, because the table calls that follow
            // overwrite f0.
            ctx->SetFpuBits(21, ctx->GetFpuBits(0));
            // Dispatch pattern: the object's first word points to a table whose entry holds a
            // signed 16-bit adjustment and a function address. Register 4 becomes the object plus
            // the adjustment before CallIndirect.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 360));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364));
            uint cve_0x1c10e216 = ctx->GetU32(2);
            ctx->SetU64(31, 2529552);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cve_0x1c10e216, ctx, ram);
            
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
            // The first table result moves to register 17, because the second call returns in
            // register 2.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356));
            uint cve_0x1c26e263 = ctx->GetU32(2);
            ctx->SetU64(31, 2529580);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cve_0x1c26e263, ctx, ram);
            
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
            ctx->SetFpuBits(0, ctx->GetU32(17));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // f21 becomes f21 * first result / second result. For example, f21 = 2.0 with results
            // 640 and 480 gives 2.0 * 640 / 480 ≈ 2.667. Both integers go through CvtSW first.
            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 336));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 340));
            ctx->F[21] = Ps2Float.Div(ctx->F[21], ctx->F[1]);
            uint cve_0x07dc2a5d = ctx->GetU32(3);
            ctx->SetU64(31, 2529636);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cve_0x07dc2a5d, ctx, ram);
            
            ctx->SetFpuBits(22, ctx->GetFpuBits(0));
            ctx->SetU64(31, 2529648);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003082F8(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 2529660);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003455C0(ctx, ram);
            // The four floats gathered above are passed to sub_00402D30 in f12 to f15, together
            // with the sub-object in register 4.
            ctx->SetFpuBits(15, ctx->GetFpuBits(0));
            ctx->SetFpuBits(13, ctx->GetFpuBits(22));
            ctx->SetFpuBits(14, ctx->GetFpuBits(20));
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetU64(31, 2529684);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00402D30(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2529696);
            ctx->SetS32(5, 1);
            sub_004030D0(ctx, ram);
            // Builds the 16-byte local block at the stack pointer: two words copied from register
            // 0, then the same 32-bit pattern in f0 stored twice, at +8 and +12. The block's
            // address is passed in register 5.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            ctx->SetU64(31, 2529732);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            sub_00402E88(ctx, ram);
            // A table call on the sub-object, with the saved second argument in register 5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint cve_0x59df2d39 = ctx->GetU32(3);
            ctx->SetU64(31, 2529756);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cve_0x59df2d39, ctx, ram);
            
            // Clears field 380 of the global block before register 19's own table entry at
            // +248/+252 is called.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 380, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252));
            uint cve_0x59df3776 = ctx->GetU32(3);
            ctx->SetU64(31, 2529780);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cve_0x59df3776, ctx, ram);
            
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 376));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
            }
            else
            {
                ctx->SetU64(31, 2529800);
                sub_00178020(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 376));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2529816);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 4 holds sub_00178020's result and register 5 holds field 376; register
                // 6 is the third argument.
                sub_001789A8(ctx, ram);
                ctx->SetU64(31, 2529824);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 448));
                sub_003491D8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 376));
                ctx->SetU64(31, 2529836);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00347780(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 452));
                // sub_00339CE8 is called only when field 452 is non-zero, with that value and the
                // second argument.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                }
                else
                {
                    ctx->SetU64(31, 2529856);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00339CE8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                }
            }
            // Register 16 switches from the other base to the global block, for the field reads
            // that follow.
            ctx->SetS32(16, ctx->GetS32(22) + 19760);
            // Calls the same +248/+252 entry on register 19 a second time, after the optional work
            // above.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252));
            uint cve_0x59e1428c = ctx->GetU32(3);
            ctx->SetU64(31, 2529880);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cve_0x59e1428c, ctx, ram);
            
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376));
            // sub_00349218 runs only when field 376 is zero. Both paths end with field 400 in
            // register 4 for sub_00311390.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448));
                ctx->SetU64(31, 2529904);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00349218(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
            }
            ctx->SetU64(31, 2529916);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00311390(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384));
            ctx->SetU64(31, 2529928);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0030E800(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464));
            ctx->SetU64(31, 2529936);
            sub_003464F0(ctx, ram);
            // The result of sub_003464F0 decides whether the rest of this block runs. Two helper
            // results then each get a call to sub_003E97F8 when they are non-zero.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond_0x0191c7b9 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(22) + 19760);
            if (!(cond_0x0191c7b9))
            {
                ctx->SetU64(31, 2529956);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003E9EA0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2529968);
                // Copies sub_003E9EA0's result before register 2 is overwritten by sub_003E9E98's
                // result, which goes into register 16.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003E9E98(ctx, ram);
                bool cond_0x1d9e0a4a = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (!(cond_0x1d9e0a4a))
                {
                    ctx->SetS32(2, 4849664);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // The address sum is a 32-bit unsigned value that wraps, so this reads the
                    // word 572 bytes below the base in register 2. That word is loaded into f12 as
                    // a float argument.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
                    ctx->SetU64(31, 2529996);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_003E97F8(ctx, ram);
                }
                bool cond_0xc8443874 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!(cond_0xc8443874))
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
                    ctx->SetU64(31, 2530020);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_003E97F8(ctx, ram);
                }
            }
        }
        // Runs whether or not register 20 was zero. Only a non-zero field 384 of the global block
        // leads to the table call on the object 512 bytes past it.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 384));
        bool cond_0x71179ca5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(2) + 512);
        if (!(cond_0x71179ca5))
        {
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint cve_0x7678a31b = ctx->GetU32(3);
            ctx->SetU64(31, 2530060);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cve_0x7678a31b, ctx, ram);
            
        }
        // Restores the saved registers from the same offsets they were stored at, then releases
        // the 176 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Returns through the register 31 value restored from the frame, not the value left by the
        // last call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // return $31
        return;
    }
}
