/*
 * Stores a new index in the field at +128 of the object passed in register 4, uses it to pick a
 * word from a fixed table, and refreshes the object's pointer at +124 and its word at +132 through
 * a chain of calls. The object stays in register 17 throughout. Registers 16 to 18 and the return
 * address are saved in a 96-byte frame and restored at the end. It ends by calling sub_00356AF0 on
 * the object unless sub_001249A0 returns nonzero and +128 still equals its value on entry.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x00356840 - 0x00356908
    /// </summary>
    public static unsafe void sub_00356840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356840u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Scales the index in register 5 by 4 to address a word table whose base is built in
        // register 2; for example, index 3 gives byte offset 12.
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -20616);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // The value at +128 on entry is kept in callee-saved register 18 so it survives the calls
        // and can be compared at the end.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 128u));
        ctx->SetS32(16, ctx->GetS32(17) + 124);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetU32(5));
        // The arguments for sub_00455140 are the object's first word in register 4, its word at +8
        // in register 5, and the table word for the new index in register 6.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(31, 3500164ul); // 0x00356884
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        sub_00455140(ctx, ram);
        // Register 0 always reads zero, so a zero result leaves the pointer at +124 untouched.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(2));
        }
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        ctx->SetU64(31, 3500188ul); // 0x0035689c
        ctx->SetS32(5, ctx->GetS32(17) + 80);
        sub_001E3138(ctx, ram);
        // Adds the first word of the object that +124 points to onto the word at sp+16, then
        // passes sp and sp+16 to a second sub_001E3138 call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 3500216ul); // 0x003568b8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        sub_001E3138(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3500232ul); // 0x003568c8
        // The word found at the base of the frame after that call becomes the field at +132.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));
        sub_00354C70(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 76);
        ctx->SetU64(31, 3500244ul); // 0x003568d4
        ctx->SetS32(5, 5);
        sub_001249A0(ctx, ram);
        bool unchanged = false;
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 128u));
            // The call is skipped only when the check returned nonzero and +128 still holds its
            // value from entry; a zero result always leads to sub_00356AF0.
            unchanged = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        if (!unchanged)
        {
            ctx->SetU64(31, 3500272ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00356AF0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
