/*
 * Builds a 0x70-byte block in a buffer owned by the object passed in register 4. It calls
 * sub_003C7BC8 with a scratch area in its own stack frame, multiplies a fixed vector by three rows
 * then read from that area, and forms a dot-product value whose form depends on the mode in
 * register 6. The resulting vector and negated value go to a global record and to the frame.
 * Before appending, it compares the owner's cursor at 0x624 with its base at 0x620, and calls
 * sub_0041D198 and resets those fields when room runs short. It then writes a header, 64 bytes
 * from register 5's source, a frame vector and a second header, and restores saved registers
 * before handing control to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0041F7A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the whole body is
        // skipped, so no frame is built and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x41F7A0u, ctx, ram))
            return;
        // Register 29 acts as the stack pointer for a 0xE0-byte frame. The frame holds vectors 16
        // to 18 at 0xC0, 0xB0 and 0xA0, float 20 at 0xD0 and register 31 at 0x90, with scratch
        // space from 0x0 to 0x8C. Every saved slot is reloaded before the pointer moves back.
        ctx->SetS32(29, ctx->GetS32(29) - 0xE0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(17));
        // Registers 4, 5 and 6 are copied into 16, 17 and 18 by adding register 0, because
        // register 4 is overwritten for the call; 16 is later the buffer owner, 17 the copy source
        // and 18 the mode.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xD0u, ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetU64(31));
        // Float 12 is kept in float 20, whose old value was saved above, so it is still available
        // after sub_003C7BC8 as the added term in mode 1.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(31, 0x0041F7D0ul);
        // Register 4 gets the frame base, so sub_003C7BC8 receives a pointer to frame offset 0x0;
        // the floats read below from 0x0 to 0x28 come from that same area.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003C7BC8(ctx, ram);
        // Offsets 0x50 and 0x54 are set from register 0 and reloaded as floats 0 and 5, while 0x58
        // receives the constant loaded through register 1; together they form the input vector.
        // When register 0 reads as zero, floats 0 and 5 are 0.0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU32(0));
        ctx->SetS32(2, 0x00000001);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x54u, ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x54u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        // The interleaved products multiply the input vector by the rows at frame offsets 0x0,
        // 0x10 and 0x20, so floats 6, 1 and 4 end as the x, y and z sums. With two zero inputs and
        // finite entries, the result is c times the row at 0x20; a row of (0, 2, 0) gives (0, 2c,
        // 0).
        ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->SetS32(1, unchecked((int)0xBF800000));
        ctx->SetFpuBits(8, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x8u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x58u, ctx->GetFpuBits(8));
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[1]);
        // Float 2 takes the constant here because float 8 is reloaded from offset 0x24 two steps
        // later.
        ctx->SetFpuBits(2, ctx->GetFpuBits(8));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[3]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[8]);
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[4]);
        // Offsets 0x70 to 0x78 are set from register 0. Then 0x50 to 0x58 are overwritten with the
        // floats read from 0x30 to 0x38, which serve as the second vector in the mode sums and are
        // later appended to the buffer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetU32(0));
        ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x74u, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Add(ctx->F[7], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x78u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetFpuBits(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x54u, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x58u, ctx->GetFpuBits(11));
        // The transformed vector is stored as x, y, z both at 0x60 to 0x68 and at 0x40 to 0x48.
        // The 0x40 copy is reloaded after the branch because floats 0 to 2 are reused inside it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x64u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44u, ctx->GetFpuBits(1));
        // Register 2 still holds 1 from earlier, so this tests whether the mode in register 18
        // equals 1.
        bool isModeOne = ctx->GetU64(18) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48u, ctx->GetFpuBits(4));
        if (isModeOne)
        {
            // Mode 1 forms the dot product of the transformed vector with floats 9 to 11, the
            // words from 0x30 to 0x38, and adds the saved float 20.
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[11]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
        }
        else
        {
            // Any mode other than 1 reloads register 2 with 2. Mode 2 gives the plain dot product,
            // and every other value adds a fixed constant instead.
            ctx->SetS32(2, 0x00000002);
            bool isModeTwo = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
            if (isModeTwo)
            {
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[11]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            }
            else
            {
                // The constant passes through register 1 into float 3, which is free here because
                // the transformed y now sits in float 1.
                ctx->SetS32(1, 0x40200000);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[11]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            }
        }
        // Float 3 holds the negated sum. The global record at 0x00590000 + 0x5AE0 receives x, y
        // and z at +0x0, +0x4 and +0x8 and the negated sum at +0xC, and the same four floats go to
        // frame offsets 0x80 to 0x8C.
        ctx->F[3] = Ps2Float.Neg(ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetS32(3, 0x00590000);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48u));
        ctx->SetS32(2, ctx->GetS32(3) + 0x5AE0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x5AE0u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xCu, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetFpuBits(0));
        // The used length is the cursor at 0x624 minus the base at 0x620, plus the 0x70 bytes
        // appended below. Register 2 becomes 1 when that total is below 0x3FD1 (signed), and the
        // branch runs when it is 0. Base 0x1000 with cursor 0x4F70 gives 0x3F70 + 0x70 = 0x3FE0,
        // so the branch runs.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x620u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x84u, ctx->GetFpuBits(1));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x88u, ctx->GetFpuBits(2));
        ctx->SetS32(2, ctx->GetS32(2) + 0x70);
        ctx->SetU64(2, (ctx->GetS64(2) < 0x3FD1L) ? 1UL : 0UL);
        bool needsFlush = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8Cu, ctx->GetFpuBits(3));
        if (needsFlush)
        {
            // sub_0041D198 receives the owner in register 4 before the fields are reset. Base and
            // cursor then both become 0x70000000, 0x628 gets 0x3FF0 and 0x62C gets 1, so the used
            // length restarts at zero.
            ctx->SetU64(31, 0x0041F944ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0041D198(ctx, ram);
            ctx->SetS32(2, 0x70000000);
            ctx->SetS32(3, 0x00000001);
            ctx->SetS32(4, 0x00003FF0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x62Cu, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x620u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x628u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x624u, ctx->GetU32(2));
        }
        // The first header at the cursor is 0x10000005, two words from register 0, then 0x6C050000
        // with 0x8000 set. The 5 equals the number of 16-byte rows written after it. The cursor
        // field is reread before each store instead of being held in a register.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        ctx->SetS32(2, 0x10000000);
        ctx->SetU64(2, ctx->GetU64(2) | 0x00000005UL);
        ctx->SetS32(5, 0x6C050000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0u, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 0x00008000UL);
        // Registers 6, 8 and 9 point at the second to fourth 16-byte rows of the source in
        // register 17. Registers 3, 5, 2, 7 and 10 point at the destination rows from cursor+0x10
        // to cursor+0x50.
        ctx->SetS32(6, ctx->GetS32(17) + 0x10);
        ctx->SetS32(8, ctx->GetS32(17) + 0x20);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        ctx->SetS32(11, 0x004A0000);
        ctx->SetS32(9, ctx->GetS32(17) + 0x30);
        ctx->SetS32(13, 0x10000000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetU32(0));
        ctx->SetS32(12, 0x14000000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xCu, ctx->GetU32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        ctx->SetS32(2, ctx->GetS32(4) + 0x60);
        ctx->SetS32(3, ctx->GetS32(4) + 0x10);
        // The cursor field advances by 0x60 before the rows are filled, so the second header lands
        // right after them; register 4 keeps the old cursor as the base for these stores.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x624u, ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(4) + 0x20);
        ctx->SetS32(2, ctx->GetS32(4) + 0x30);
        ctx->SetS32(7, ctx->GetS32(4) + 0x40);
        // Each source row's four words go to cursor+0x10 through cursor+0x4C. The first word of
        // each row is addressed through register 4 and the other three through the row pointer.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
        ctx->SetS32(10, ctx->GetS32(4) + 0x50);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x10u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x8u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xCu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xCu, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x10u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x20u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xCu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xCu, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x30u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xCu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xCu, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x30u));
        // The word at 0x004A0000 + 0x40A8 is shifted right by 3 as unsigned, then ORed with
        // 0x14000000 to form the last word of the second header.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x40A8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x40u, ctx->GetFpuBits(1));
        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 3));
        // Saved registers are reloaded between copies. Register 17 comes back only after its last
        // direct use as the source pointer, and register 18 after the mode test.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x4u));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(12));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4u, ctx->GetFpuBits(1));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x8u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xD0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0xCu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xCu, ctx->GetFpuBits(1));
        // The frame vector at 0x50 to 0x58, holding the floats taken from 0x30 to 0x38, is copied
        // to cursor+0x50 through cursor+0x58.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x50u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x54u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x8u, ctx->GetFpuBits(0));
        // The second header is 0x10000000, two words from register 0 and the shifted word. The
        // cursor then moves 0x10 further, making 0x70 bytes in all, the amount reserved in the
        // room test.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0u, ctx->GetU32(13));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xCu, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x624u));
        ctx->SetS32(2, ctx->GetS32(2) + 0x10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x624u, ctx->GetU32(2));
        // Register 16 is restored last, after its final use as the owner pointer. The frame is
        // then released and OnReturn receives the reloaded register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0xE0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
