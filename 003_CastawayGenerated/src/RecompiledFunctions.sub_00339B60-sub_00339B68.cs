/*
 * Fills fields of an object passed in $4 and returns the same pointer in $2. sub_00339B60 raises
 * the stack pointer by 160 and then runs sub_00339B68, which keeps the object in $16 throughout.
 * sub_00339B68 stores a fixed address at offset 0x4A8 and calls two helpers on the object. It
 * fills 0x480 with a result of sub_004127D8 that is then passed to sub_00440560 and sub_00453758.
 * Finally it sets the halfword at 0x484 to all ones and fills the eight words 0x488–0x4A4 from
 * eight more sub_004127D8 calls.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled functions
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// <para>Function at address 0x00339B60</para>
        /// </summary>
        public static unsafe void sub_00339B60(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the stack pointer is left alone and sub_00339B68 does
            // not run.
            if (RuntimeDispatcher.CheckEntry(0x00339B60, ctx, ram)) return;
            // sub_00339B60
            // addiu $29, $29, 0xa0
            ctx->SetS32(29, (ctx->GetS32(29) + 160));
            // b 0x339b68
            sub_00339B68(ctx, ram);
            // The 160 bytes are released before sub_00339B68 pushes its own 48-byte frame. This
            // stub does not call OnReturn; the return is made through sub_00339B68.
            return;
        }
        /// <summary>
        /// <para>Function at address 0x00339B68</para>
        /// </summary>
        public static unsafe void sub_00339B68(CpuContext* ctx, byte* ram)
        {
            // This entry has its own guard, so entering at 0x00339B68 directly skips the stack
            // adjustment done in sub_00339B60.
            if (RuntimeDispatcher.CheckEntry(0x00339B68, ctx, ram)) return;
            // sub_00339B68
            // addiu $29, $29, -0x30
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            // lui $2, 0x4e
            ctx->SetS32(2, 0x4e0000);
            // sq $16, 0x20($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(16));
            // addiu $2, $2, -0x4258
            ctx->SetS32(2, (ctx->GetS32(2) + -16984));
            // move $16, $4
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // sq $17, 0x10($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(17));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
            // addiu $4, $16, 0x130
            ctx->SetS32(4, (ctx->GetS32(16) + 304));
            // jal 0x3ea0e0
            ctx->SetU64(31, 0x339B90UL);
            // sw $2, 0x4a8($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4a8U, ctx->GetU32(2));
            // The frame is 48 bytes: $31 at 0, $17 at 0x10 and $16 at 0x20. $2 = 0x4E0000 - 0x4258
            // = 0x4DBDA8 is stored at object + 0x4A8 in the delay slot, so that word is set before
            // sub_003EA0E0 runs on object + 0x130.
            sub_003EA0E0(ctx, ram);
            // jal 0x34df10
            ctx->SetU64(31, 0x339B98UL);
            // addu $4, $16, $0
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // $4 is set back to the object itself in the delay slot, replacing the object + 0x130
            // argument of the previous call.
            sub_0034DF10(ctx, ram);
            // sw $0, 0x480($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x480U, ctx->GetU32(0));
            // lui $4, 0x59
            ctx->SetS32(4, 0x590000);
            // lui $5, 0x67f6
            ctx->SetS32(5, 0x67f60000);
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // addiu $4, $4, -0x4df8
            ctx->SetS32(4, (ctx->GetS32(4) + -19960));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339BB8UL);
            // ori $5, $5, 0x64fb
            ctx->SetU64(5, (ctx->GetU64(5) | 25851UL));
            // Offset 0x480 is cleared before this call, so it reads 0 until the result is stored.
            // The arguments are $4 = 0x590000 - 0x4DF8 = 0x58B208, $5 = 0x67F60000 | 0x64FB =
            // 0x67F664FB, and $6 = $7 = 0.
            sub_004127D8(ctx, ram);
            // lui $1, 0x4210
            ctx->SetS32(1, 0x42100000);
            // mtc1 $1, $f12
            ctx->SetFpuBits(12, ctx->GetU32(1));
            // addu $4, $2, $0
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // lui $1, 0x3f80
            ctx->SetS32(1, 0x3f800000);
            // mtc1 $1, $f13
            ctx->SetFpuBits(13, ctx->GetU32(1));
            // addiu $5, $0, 1
            ctx->SetS32(5, 1);
            // jal 0x440560
            ctx->SetU64(31, 0x339BD8UL);
            // sw $2, 0x480($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x480U, ctx->GetU32(2));
            // The result is stored at 0x480 in the delay slot. It is also passed in $4, together
            // with $5 = 1 and the bit patterns moved into $f12 and $f13 by mtc1.
            sub_00440560(ctx, ram);
            // jal 0x453758
            ctx->SetU64(31, 0x339BE0UL);
            // lw $4, 0x480($16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x480U));
            // $4 is reloaded from offset 0x480 instead of being copied from $2, because $2 now
            // holds the return value of sub_00440560.
            sub_00453758(ctx, ram);
            // lui $17, 0x59
            ctx->SetS32(17, 0x590000);
            // addiu $2, $0, -1
            ctx->SetS32(2, -1);
            // addiu $17, $17, -0x18f0
            ctx->SetS32(17, (ctx->GetS32(17) + -6384));
            // lui $5, 0xe5ff
            ctx->SetS32(5, (int)unchecked((int)-436273152));
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sh $2, 0x484($16)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x484U, (ushort)(ctx->GetU32(2)));
            // ori $5, $5, 0x60a8
            ctx->SetU64(5, (ctx->GetU64(5) | 24744UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339C08UL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // $17 = 0x590000 - 0x18F0 = 0x58E710 is the first argument for all eight remaining
            // calls. The halfword at 0x484 gets the low 16 bits of -1, which is 0xFFFF. $5 is
            // built by lui and then ori: 0xE5FF0000 | 0x60A8 = 0xE5FF60A8.
            sub_004127D8(ctx, ram);
            // lui $5, 0x1ff0
            ctx->SetS32(5, (int)unchecked((int)0x1ff00000));
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw $2, 0x488($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x488U, ctx->GetU32(2));
            // ori $5, $5, 0x5dcb
            ctx->SetU64(5, (ctx->GetU64(5) | 24011UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339C24UL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Each result is stored just after its call, as part of the next call's setup, one
            // word further on. The first lands at 0x488, and the stores step by 4 up to 0x4A4.
            sub_004127D8(ctx, ram);
            // lui $5, 0xf967
            ctx->SetS32(5, (int)unchecked((int)-110690304));
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw $2, 0x48c($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x48cU, ctx->GetU32(2));
            // ori $5, $5, 0xd57f
            ctx->SetU64(5, (ctx->GetU64(5) | 54655UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339C40UL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The previous result goes to 0x48C. ori fills only the low 16 bits, so 0xF9670000 |
            // 0xD57F gives 0xF967D57F.
            sub_004127D8(ctx, ram);
            // lui $5, 0x368
            ctx->SetS32(5, 0x3680000);
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw $2, 0x490($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x490U, ctx->GetU32(2));
            // ori $5, $5, 0xe81c
            ctx->SetU64(5, (ctx->GetU64(5) | 59420UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339C5CUL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The previous result goes to 0x490. $6 and $7 are cleared again for each call in this
            // series.
            sub_004127D8(ctx, ram);
            // lui $5, 0x4aac
            ctx->SetS32(5, 0x4aac0000);
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw $2, 0x494($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x494U, ctx->GetU32(2));
            // ori $5, $5, 0x3900
            ctx->SetU64(5, (ctx->GetU64(5) | 14592UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339C78UL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The previous result goes to 0x494, and $5 = 0x4AAC0000 | 0x3900 = 0x4AAC3900.
            sub_004127D8(ctx, ram);
            // lui $5, 0x9837
            ctx->SetS32(5, (int)unchecked((int)0x98370000));
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw $2, 0x498($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x498U, ctx->GetU32(2));
            // ori $5, $5, 0x4181
            ctx->SetU64(5, (ctx->GetU64(5) | 16769UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339C94UL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The previous result goes to 0x498. $4 is copied from $17 again because the callee's
            // return leaves no guarantee on $4.
            sub_004127D8(ctx, ram);
            // lui $5, 0x8e36
            ctx->SetS32(5, (int)unchecked((int)-1909063680));
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw $2, 0x49c($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x49cU, ctx->GetU32(2));
            // ori $5, $5, 0xb498
            ctx->SetU64(5, (ctx->GetU64(5) | 46232UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339CB0UL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The previous result goes to 0x49C, and $5 = 0x8E360000 | 0xB498 = 0x8E36B498.
            sub_004127D8(ctx, ram);
            // lui $5, 0x8195
            ctx->SetS32(5, (int)unchecked((int)-2120941568));
            // addu $4, $17, $0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw $2, 0x4a0($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4a0U, ctx->GetU32(2));
            // ori $5, $5, 0xba3
            ctx->SetU64(5, (ctx->GetU64(5) | 2979UL));
            // addu $6, $0, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jal 0x4127d8
            ctx->SetU64(31, 0x339CCCUL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The seventh result goes to 0x4A0. The eighth, from this call, is stored at 0x4A4
            // straight after it returns.
            sub_004127D8(ctx, ram);
            // sw $2, 0x4a4($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4a4U, ctx->GetU32(2));
            // addu $2, $16, $0
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            // lq $17, 0x10($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
            // lq $16, 0x20($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
            // ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
            // jr $31
            // addiu $29, $29, 0x30
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            // $2 is set to the object pointer from $16 before $16 is reloaded. The 48-byte frame
            // is then released and OnReturn gets the restored $31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
