/*
 * These routines work on a MIPS-style register file (CpuContext) and a byte RAM image through
 * Ps2Memory. Arguments arrive in registers 4 to 6 and results leave in register 2. Register 29
 * serves as a stack pointer into ram, where registers 16 and 17 (128 bits each) and register 31
 * are saved and restored around calls. One group writes fixed constants into fields at offsets 0,
 * 24 and 896 of the object in register 4. Another stores two arguments at offsets 912 and 1264 and
 * then calls helpers. A third walks a chain of nodes linked through offset 16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores argument 5 at +912 and argument 6 at +1264 of the object in register 4, then calls
    /// sub_00335368 and sub_00334A48. If the word at +380 is nonzero, it also calls the function
    /// whose address sits at +84 of the structure that word 0 of the object points to.
    /// </summary>
    public static unsafe void sub_0034CD70(CpuContext* ctx, byte* ram)
    {
        // 3460464 is 0x34CD70, the number in the method name; when CheckEntry returns true the
        // body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(3460464, ctx, ram))
        {
            return;
        }
        // Opens a 32-byte frame: register 31 at sp+0 and the 128-bit register 16 at sp+16, both
        // restored in the epilogue.
        ctx->SetS32(29,ctx->GetS32(29) + -32 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(16));
        // The object pointer is kept in register 16 because register 4 may be changed by the
        // called helpers.
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0) );
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 912 ,ctx->GetU32(5));
        // 3460492 is 0x34CD8C, an address inside this method; register 31 carries it into the
        // callee, which hands it to OnReturn.
        ctx->SetU64(31,3460492 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 1264 ,ctx->GetU32(6));
        sub_00335368(ctx,ram);
        ctx->SetU64(31,3460500 );
        // Register 4 is reloaded from register 16 so sub_00334A48 gets the same object that
        // sub_00335368 got.
        ctx->SetU64(4,ctx->GetU64(16) + ctx->GetU64(0) );
        sub_00334A48(ctx,ram);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 380 ));
        // A zero word at +380 skips the indirect call; both branches restore register 16 before
        // the shared epilogue.
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        }
        else
        {
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) ));
            ctx->SetS32(4,(int)unchecked((short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2) + 80 )));
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 84 ));
            // The target is taken from register 3 into a local before register 4 is rewritten and
            // the dispatcher is called.
            uint jumpTarget48 = ctx->GetU32(3);
            ctx->SetU64(31,3460532 );
            ctx->SetS32(4,ctx->GetS32(16) + ctx->GetS32(4) );
            RuntimeDispatcher.CallIndirect(jumpTarget48, ctx, ram);
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        }
        // Restores the return address and pops the 32-byte frame before handing register 31 to
        // OnReturn.
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 32 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises the stack pointer by 16 and runs straight into sub_0034CDD0, which opens and closes
    /// its own 32-byte frame; after it returns, the stack pointer stays 16 above its value on entry
    /// here.
    /// </summary>
    public static unsafe void sub_0034CDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460552, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + 16 );
        sub_0034CDD0(ctx, ram);
    }
    /// <summary>
    /// Calls sub_00330070 on the object in register 4, then writes three constants derived from
    /// 0x4E0000 into its fields at +24, +896 and 0. It returns the object in register 2.
    /// </summary>
    public static unsafe void sub_0034CDD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460560, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -32 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(16));
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        ctx->SetU64(31,3460580 );
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0) );
        sub_00330070(ctx,ram);
        // Worked values: 5111808 - 21040 = 5090768 goes to +24, 5111808 - 22672 = 5089136 goes to
        // +896, and 5111808 - 22616 = 5089192 goes to offset 0.
        ctx->SetS32(3,0x4E0000 );
        ctx->SetS32(4,0x4E0000 );
        ctx->SetS32(5,0x4E0000 );
        ctx->SetS32(3,ctx->GetS32(3) + -21040 );
        ctx->SetS32(4,ctx->GetS32(4) + -22672 );
        ctx->SetS32(5,ctx->GetS32(5) + -22616 );
        // These stores come after sub_00330070, so these values are what the three fields hold on
        // return.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 24 ,ctx->GetU32(3));
        ctx->SetU64(2,ctx->GetU64(16) + ctx->GetU64(0) );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 896 ,ctx->GetU32(4));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) ,ctx->GetU32(5));
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 32 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Writes the same three constants as sub_0034CDD0 into the object first, then calls
    /// sub_00330240 with argument 5 set to zero. Only if bit 0 of the second argument is set does
    /// it call sub_003BD250 and pass that result, with the object, to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_0034CE20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460640, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -48 );
        ctx->SetS32(2,0x4E0000 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32 ,ctx->GetVec(16));
        ctx->SetS32(3,0x4E0000 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(17));
        ctx->SetS32(6,0x4E0000 );
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        // Register 17 keeps the object and register 16 keeps the flags argument across the calls;
        // both were saved to the 48-byte frame above.
        ctx->SetU64(17,ctx->GetU64(4) + ctx->GetU64(0) );
        ctx->SetU64(16,ctx->GetU64(5) + ctx->GetU64(0) );
        ctx->SetS32(2,ctx->GetS32(2) + -21040 );
        ctx->SetS32(3,ctx->GetS32(3) + -22672 );
        ctx->SetS32(6,ctx->GetS32(6) + -22616 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 24 ,ctx->GetU32(2));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 896 ,ctx->GetU32(3));
        // Argument 5 for sub_00330240 is cleared; the caller's second argument survives only in
        // register 16.
        ctx->SetU64(5,ctx->GetU64(0) + ctx->GetU64(0) );
        ctx->SetU64(31,3460708 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) ,ctx->GetU32(6));
        sub_00330240(ctx,ram);
        // Only bit 0 matters: a flags value of 2 tests as zero and skips the extra calls, while 3
        // takes them.
        ctx->SetU64(16,ctx->GetU64(16) & 1 );
        // The test is captured before register 16 is restored from the stack on the next line,
        // which would overwrite the flag.
        bool branchCondition98 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32 ));
        if (!branchCondition98) 
        {
            ctx->SetU64(31,3460728 );
            sub_003BD250(ctx,ram);
            // The result of sub_003BD250 in register 2 becomes the first argument, and the object
            // becomes the second.
            ctx->SetU64(4,ctx->GetU64(2) + ctx->GetU64(0) );
            ctx->SetU64(31,3460740 );
            ctx->SetU64(5,ctx->GetU64(17) + ctx->GetU64(0) );
            sub_003BFF60(ctx,ram);
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32 ));
        }
        ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 48 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Matches sub_0034CD70 with sub_003357C0 as the first helper, but it has no +380 check and no
    /// indirect call, and it returns whatever sub_00334A48 left in register 2.
    /// </summary>
    public static unsafe void sub_0034CE98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460760, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -32 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(16));
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0) );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 912 ,ctx->GetU32(5));
        ctx->SetU64(31,3460788 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 1264 ,ctx->GetU32(6));
        sub_003357C0(ctx,ram);
        ctx->SetU64(31,3460796 );
        ctx->SetU64(4,ctx->GetU64(16) + ctx->GetU64(0) );
        sub_00334A48(ctx,ram);
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 32 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 only when register 4 is nonzero, the word at +232 is nonzero, the
    /// word at +192 of that is nonzero, and the byte at +7 of the last one is nonzero; otherwise it
    /// returns 0.
    /// </summary>
    public static unsafe void sub_0034CED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460816, ctx, ram))
        {
            return;
        }
        bool branchCondition448 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 2 is preset to 0, so a zero link at any step falls through to the return with
        // result 0.
        ctx->SetU64(2,ctx->GetU64(0) + ctx->GetU64(0) );
        if (!branchCondition448) 
        {
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 232 ));
            bool branchCondition500 = ctx->GetU64(4) == ctx->GetU64(0);
            if (!branchCondition500) 
            {
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 192 ));
                bool branchCondition552 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!branchCondition552) 
                {
                    ctx->SetZ32(2,Ps2Memory.Read8(ctx,ram,ctx->GetU32(4) + 7 ));
                    // The unsigned test 0 < x turns any nonzero byte into 1; for example, byte 3
                    // gives 1 and byte 0 gives 0.
                    ctx->SetU64(2,ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL );
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same entry shape as sub_0034CDC8: it adds 16 to the stack pointer and continues into
    /// sub_0034CF08 without restoring it.
    /// </summary>
    public static unsafe void sub_0034CF00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460864, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + 16 );
        sub_0034CF08(ctx, ram);
    }
    /// <summary>
    /// Same steps as sub_0034CDD0 with different constants for offsets 896 and 0; offset 24 gets
    /// the same value.
    /// </summary>
    public static unsafe void sub_0034CF08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460872, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -32 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(16));
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        ctx->SetU64(31,3460892 );
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0) );
        sub_00330070(ctx,ram);
        ctx->SetS32(3,0x4E0000 );
        ctx->SetS32(4,0x4E0000 );
        ctx->SetS32(5,0x4E0000 );
        // Worked values: +24 gets 5090768, +896 gets 5111808 - 23216 = 5088592, and offset 0 gets
        // 5111808 - 23160 = 5088648.
        ctx->SetS32(3,ctx->GetS32(3) + -21040 );
        ctx->SetS32(4,ctx->GetS32(4) + -23216 );
        ctx->SetS32(5,ctx->GetS32(5) + -23160 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 24 ,ctx->GetU32(3));
        ctx->SetU64(2,ctx->GetU64(16) + ctx->GetU64(0) );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 896 ,ctx->GetU32(4));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) ,ctx->GetU32(5));
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 32 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Mirrors sub_0034CE20 but writes the constants used by sub_0034CF08. Its optional
    /// sub_003BD250 and sub_003BFF60 calls still depend on bit 0 of the second argument.
    /// </summary>
    public static unsafe void sub_0034CF58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3460952, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -48 );
        ctx->SetS32(2,0x4E0000 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32 ,ctx->GetVec(16));
        ctx->SetS32(3,0x4E0000 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(17));
        ctx->SetS32(6,0x4E0000 );
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        ctx->SetU64(17,ctx->GetU64(4) + ctx->GetU64(0) );
        ctx->SetU64(16,ctx->GetU64(5) + ctx->GetU64(0) );
        ctx->SetS32(2,ctx->GetS32(2) + -21040 );
        ctx->SetS32(3,ctx->GetS32(3) + -23216 );
        ctx->SetS32(6,ctx->GetS32(6) + -23160 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 24 ,ctx->GetU32(2));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 896 ,ctx->GetU32(3));
        ctx->SetU64(5,ctx->GetU64(0) + ctx->GetU64(0) );
        ctx->SetU64(31,3461020 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) ,ctx->GetU32(6));
        sub_00330240(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(16) & 1 );
        // The flag is tested before register 16 is reloaded from the frame on the next line.
        bool branchCondition98 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32 ));
        if (!branchCondition98) 
        {
            ctx->SetU64(31,3461040 );
            sub_003BD250(ctx,ram);
            ctx->SetU64(4,ctx->GetU64(2) + ctx->GetU64(0) );
            ctx->SetU64(31,3461052 );
            ctx->SetU64(5,ctx->GetU64(17) + ctx->GetU64(0) );
            sub_003BFF60(ctx,ram);
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32 ));
        }
        ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 48 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Follows the same sequence as sub_0034CD70, including the +380 check and the indirect call
    /// through +84, but calls sub_00335CA8 as the first helper.
    /// </summary>
    public static unsafe void sub_0034CFD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461072, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -32 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(16));
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0) );
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 912 ,ctx->GetU32(5));
        ctx->SetU64(31,3461100 );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 1264 ,ctx->GetU32(6));
        sub_00335CA8(ctx,ram);
        ctx->SetU64(31,3461108 );
        ctx->SetU64(4,ctx->GetU64(16) + ctx->GetU64(0) );
        sub_00334A48(ctx,ram);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 380 ));
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        }
        else
        {
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) ));
            // The sign-extended halfword at +80 is added to the object pointer to form argument 4
            // of the indirect call.
            ctx->SetS32(4,(int)unchecked((short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2) + 80 )));
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 84 ));
            uint jumpTarget96 = ctx->GetU32(3);
            ctx->SetU64(31,3461140 );
            ctx->SetS32(4,ctx->GetS32(16) + ctx->GetS32(4) );
            RuntimeDispatcher.CallIndirect(jumpTarget96, ctx, ram);
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        }
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 32 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Follows word +912 of the object, then +232, then +192, and returns 1 when the byte at +9 of
    /// the final structure is nonzero. No link is tested for zero, so each must be valid memory.
    /// </summary>
    public static unsafe void sub_0034D028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461160, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 912 ));
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 232 ));
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3) + 192 ));
        ctx->SetZ32(2,Ps2Memory.Read8(ctx,ram,ctx->GetU32(4) + 9 ));
        ctx->SetU64(2,ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears word 0 of the object, calls sub_003DD5D8 on object+4, stores the second argument at
    /// +16, and returns the object in register 2.
    /// </summary>
    public static unsafe void sub_0034D040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461184, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -48 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32 ,ctx->GetVec(16));
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0) );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(17));
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        // Register 17 keeps argument 5 because register 5 is not preserved across sub_003DD5D8.
        ctx->SetU64(17,ctx->GetU64(5) + ctx->GetU64(0) );
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) ,ctx->GetU32(0));
        ctx->SetU64(31,3461220 );
        ctx->SetS32(4,ctx->GetS32(16) + 4 );
        sub_003DD5D8(ctx,ram);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 16 ,ctx->GetU32(17));
        ctx->SetU64(2,ctx->GetU64(16) + ctx->GetU64(0) );
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32 ));
        ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 48 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Does nothing but return, leaving every register and memory as they were.
    /// </summary>
    public static unsafe void sub_0034D080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461248, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_003DD8C0 on object+4, then clears word 0 of the object. When bit 0 of the second
    /// argument is set, it also calls sub_003C0480 with the object.
    /// </summary>
    public static unsafe void sub_0034D088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461256, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -48 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(17));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32 ,ctx->GetVec(16));
        ctx->SetU64(17,ctx->GetU64(4) + ctx->GetU64(0) );
        ctx->SetU64(16,ctx->GetU64(5) + ctx->GetU64(0) );
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        ctx->SetU64(31,3461288 );
        ctx->SetS32(4,ctx->GetS32(17) + 4 );
        sub_003DD8C0(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(16) & 1 );
        bool branchCondition314 = ctx->GetU64(16) == ctx->GetU64(0);
        // The zero store happens after sub_003DD8C0 returns and before the flag branch, so it runs
        // in both cases.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) ,ctx->GetU32(0));
        if (!branchCondition314) 
        {
            ctx->SetU64(31,3461308 );
            ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0) );
            sub_003C0480(ctx,ram);
        }
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32 ));
        ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 48 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Picks a bit set from argument 5 (0 gives 5, 1 gives 40, anything else gives 0). It then
    /// clears those bits in the word at +916 of the structure that each node's +28 word points to,
    /// visiting every node from the word at +4 along the +16 links.
    /// </summary>
    public static unsafe void sub_0034D0D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461336, ctx, ram))
        {
            return;
        }
        bool branchCondition390 = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 3 is preset to 0, so argument values other than 0 and 1 leave it at 0.
        ctx->SetU64(3,ctx->GetU64(0) + ctx->GetU64(0) );
        if (branchCondition390) 
        {
            ctx->SetS32(3,5 );
        }
        else
        {
            ctx->SetS32(2,1 );
            bool branchCondition406 = ctx->GetU64(5) == ctx->GetU64(2);
            if(branchCondition406)
            {
                ctx->SetS32(3,40 );
            }
        }
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 4 ));
        bool branchCondition466 = ctx->GetU64(4) == ctx->GetU64(0);
        // NOR with zero inverts the set: 40 (binary 101000) gives a mask clearing bits 3 and 5,
        // while 0 gives all ones and rewrites each word unchanged.
        ctx->SetU64(5,~(ctx->GetU64(0) | ctx->GetU64(3)));
        // A zero word at +4 means an empty chain, and no memory is written.
        if (!branchCondition466) 
        {
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 28 ));
            while (true)
            {
                // Each pass does a read-modify-write of the target's +916 word; register 4 is
                // reused as the current node pointer.
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3) + 916 ));
                ctx->SetU64(2,ctx->GetU64(2) & ctx->GetU64(5));
                Ps2Memory.Write32(ctx,ram,ctx->GetU32(3) + 916 ,ctx->GetU32(2));
                // The next node comes from +16; a zero link ends the walk after the last node has
                // been updated.
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 16 ));
                bool branchCondition512 = ctx->GetU64(4) == ctx->GetU64(0);
                if (branchCondition512) 
                {
                    break;
                }
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 28 ));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks the same kind of node chain as sub_0034D0D8. For each node it calls sub_003DCF30 with
    /// the second argument in register 4 and that node's +28 word in register 5.
    /// </summary>
    public static unsafe void sub_0034D128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461416, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29,ctx->GetS32(29) + -48 );
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 16 ,ctx->GetVec(17));
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) ,ctx->GetU64(31));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32 ,ctx->GetVec(16));
        // Register 16 holds the current node and register 17 the second argument; both are
        // restored from the 48-byte frame, so their use across sub_003DCF30 relies on that callee
        // leaving them unchanged.
        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 4 ));
        bool branchCondition476 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(17,ctx->GetU64(5) + ctx->GetU64(0) );
        if (!branchCondition476) 
        {
            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 28 ));
            while (true)
            {
                ctx->SetU64(31,3461456 );
                // Register 4 is reloaded every pass because sub_003DCF30 is free to change it.
                ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0) );
                sub_003DCF30(ctx,ram);
                // A zero link at +16 ends the loop; the first node is handled before this test,
                // and an empty chain makes no calls at all.
                ctx->SetS32(16,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 16 ));
                bool branchCondition514 = ctx->GetU64(16) == ctx->GetU64(0);
                if (branchCondition514) 
                {
                    break;
                }
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 28 ));
            }
        }
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32 ));
        ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 16 ));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) ));
        ctx->SetS32(29,ctx->GetS32(29) + 48 );
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
