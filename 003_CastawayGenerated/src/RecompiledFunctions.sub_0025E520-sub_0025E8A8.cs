/*
 * Replaces a run of elements in a zero-terminated array of 16-bit elements, working on emulated
 * PS2 registers and RAM through CpuContext and Ps2Memory. sub_0025E520 takes an object address in
 * register 4, a count to remove in register 5, a position in register 6, a source pointer in
 * register 7 and a count to insert in register 8. The object holds a header pointer whose fields
 * at offsets 0, 4, 8 and 12 are the data pointer, the length, a size field and a share count. The
 * routine either edits the current buffer or builds a fresh 16-byte header and buffer, then copies
 * in the new elements and updates the length. The element count comes from repeated calls to
 * sub_00261F98, each with register 4 set to the object address. sub_0025E8A8 only drops a 176-byte
 * frame and continues into sub_0025E8B0.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The frame is 176 bytes. Registers 16–23 and 30 are saved as 128-bit values and register
        /// 31 as 64-bit. The position (register 6) and source pointer (register 7) are saved at
        /// sp+0 and sp+4 because the calls below reuse those registers.
        /// </summary>
        public static unsafe void sub_0025E520(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped before the stack pointer moves.
            if (RuntimeDispatcher.CheckEntry(0x0025E520, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -176);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
    // Register 0 always reads zero, so adding it is a move. Register 18 keeps the object address,
    // 21 the removed count and 23 the inserted count for the whole routine.
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
    ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
    ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
    ctx->SetU64(31, 2483556ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(7));
    // Register 2 is never read after these two calls; it is overwritten from the header before
    // use.
    sub_00261F98(ctx, ram);
    ctx->SetU64(31, 2483564ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_00261F98(ctx, ram);
    // Takes the header pointer from the object and tests its offset-12 count with an unsigned
    // compare. Only a count of 0 or 1 lets the in-place edit be considered.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
    bool inPlace = false;
    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
    {
    ctx->SetU64(31, 2483592ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    // The value returned by sub_00261FA8 must be at least length + inserted − removed + 1.
    // Example: length 10, removing 3, inserting 5 needs 13, so a result of 12 selects the
    // reallocating branch.
    sub_00261FA8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(31, 2483604ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_00261F98(ctx, ram);
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(23));
    ctx->SetS32(3, ctx->GetS32(21) + -1);
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
    ctx->SetU64(16, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
    bool b = ctx->GetU64(16) == ctx->GetU64(0);
    // Register 2 is set here but read only in the in-place branch. It is nonzero when fewer
    // elements are inserted than removed, which picks the leftward move over the backward loop.
    ctx->SetU64(2, (ulong)(ctx->GetU64(23) < ctx->GetU64(21) ? 1 : 0));
    if (b) inPlace = true;
    }
    if (!inPlace)
    {
    // Reallocating branch: the value returned by sub_003BD250 goes to sub_003BFB58 together with
    // 16 and 0. The result, kept in register 19, becomes the new header.
    ctx->SetU64(31, 2483636ul);
    sub_003BD250(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, 16);
    ctx->SetU64(31, 2483652ul);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    sub_003BFB58(ctx, ram);
    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(31, 2483664ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_00261F98(ctx, ram);
    // Register 17 becomes the old data pointer when the element count is nonzero, and 0 otherwise;
    // it is the source of the prefix copy.
    bool c = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
    if (!c)
    {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    }
    ctx->SetU64(31, 2483688ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_00261F98(ctx, ram);
    // New length = old length + inserted − removed. Offset 4 of the new header holds the position
    // for now. Offset 8 gets the new length, then new length + 1 if nonzero. Example: 10 + 5 − 3 =
    // 12, so offset 8 becomes 13 and 26 bytes are requested.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(23));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(3));
    bool d = ctx->GetU64(2) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
    if (!d)
    {
    ctx->SetS32(16, ctx->GetS32(2) + 1);
    bool e = ctx->GetU64(16) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(16));
    // If new length + 1 wraps to zero, no buffer is requested and the data pointer stored is 0.
    if (!e)
    {
    ctx->SetU64(31, 2483732ul);
    sub_003BD250(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
    ctx->SetU64(31, 2483748ul);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    sub_003BFB58(ctx, ram);
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
    }
    else
    {
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
    }
    // Copies position × 2 bytes of prefix from the old data and writes a zero element right after
    // it. With position 0 nothing is copied or written.
    bool g = ctx->GetU64(6) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
    if (!g)
    {
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2483788ul);
    ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
    sub_0047C384(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
    }
    }
    else
    {
    // For a new length of 0 the data pointer is 0 and offset 8 keeps the 0 written above.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
    }
    // The new header's offset-12 count starts at 1.
    ctx->SetS32(2, 1);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 2483832ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
    sub_00261F98(ctx, ram);
    bool i = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
    if (!i)
    {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    }
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 2483860ul);
    // Tail copy: the old elements after position + removed go to position + inserted in the new
    // buffer, (old length − position − removed) × 2 bytes. Example: length 10, position 2, removed
    // 3, inserted 5 copies elements 5–9 to 7–11, which is 10 bytes.
    ctx->SetS32(16, (int)ctx->GetU32(23) << 1);
    sub_00261F98(ctx, ram);
    ctx->SetS32(17, (int)ctx->GetU32(21) << 1);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
    ctx->SetS32(4, (int)ctx->GetU32(4) << 1);
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
    ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(20));
    ctx->SetS32(6, (int)ctx->GetU32(2) << 1);
    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
    ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(5));
    ctx->SetU64(31, 2483912ul);
    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
    sub_0047C384(ctx, ram);
    ctx->SetU64(31, 2483920ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_00261F98(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
    // Writes a zero element at old length + inserted − removed, right after the last new element
    // (index 12 in the example).
    ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(17));
    ctx->SetU64(31, 2483952ul);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
    sub_00261F98(ctx, ram);
    // Offset 4 gets the old length; the epilogue adds the inserted − removed delta kept in
    // register 30.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
    // The old header's count is decremented. If it reaches 0, sub_002614F8 gets the old header and
    // 2, and sub_003BFF60 gets sub_003BD250's result and the old header. Either way the object
    // then points at the new header.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
    ctx->SetS32(2, ctx->GetS32(2) + -1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
    {
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(19));
    }
    else
    {
    ctx->SetU64(31, 2483996ul);
    ctx->SetS32(5, 2);
    sub_002614F8(ctx, ram);
    ctx->SetU64(31, 2484004ul);
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    sub_003BD250(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(31, 2484016ul);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003BFF60(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(19));
    }
    // Register 30 = inserted − removed as a 32-bit value, negative when more elements are removed
    // than inserted.
    ctx->SetS32(30, ctx->GetS32(23) - ctx->GetS32(21));
    }
    else
    {
    // In-place branch: register 2 still holds the inserted < removed test from the capacity check.
    bool k = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    if (!k)
    {
    // Shrinking: one sub_0047C384 call moves the tail from data + position + removed down to data
    // + position + inserted; the destination lies below the source. Register 20 then holds removed
    // × 2 for the terminator step after the branch.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetU64(31, 2484048ul);
    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    sub_00261F98(ctx, ram);
    bool l = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
    if (!l)
    {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    }
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 2484076ul);
    ctx->SetS32(17, (int)ctx->GetU32(23) << 1);
    sub_00261F98(ctx, ram);
    ctx->SetS32(16, (int)ctx->GetU32(21) << 1);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetS32(30, ctx->GetS32(23) - ctx->GetS32(21));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
    ctx->SetS32(4, (int)ctx->GetU32(5) << 1);
    ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(19));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(20));
    ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
    ctx->SetU64(31, 2484128ul);
    ctx->SetS32(6, (int)ctx->GetU32(2) << 1);
    sub_0047C384(ctx, ram);
    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
    }
    else
    {
    // Growing or equal: register 16 is the tail count (length − position − removed). Registers 22
    // and 20 hold inserted × 2 and removed × 2 for the steps shared after the branch.
    ctx->SetU64(31, 2484144ul);
    ctx->SetS32(30, ctx->GetS32(23) - ctx->GetS32(21));
    sub_00261F98(ctx, ram);
    ctx->SetS32(22, (int)ctx->GetU32(23) << 1);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
    ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(21));
    bool n = ctx->GetU64(16) == ctx->GetU64(0);
    ctx->SetS32(20, (int)ctx->GetU32(21) << 1);
    if (!n)
    {
    // Moves the tail one element per pass, starting from its last element, so a move to higher
    // addresses reads each element before overwriting it. Example: length 10, position 2, removed
    // 3, inserted 5 moves index 9 to 11 first and index 5 to 7 last, in five passes.
    ctx->SetS32(19, (int)ctx->GetU32(3) << 1);
    bool o;
    do
    {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 2484192ul);
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    sub_00261F98(ctx, ram);
    // With an element count of 0 the source base is 0 instead of the data pointer.
    if (ctx->GetU64(2) == ctx->GetU64(0))
    {
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    else
    {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    }
    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
    ctx->SetS32(4, (int)ctx->GetU32(16) << 1);
    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(17));
    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
    ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(3));
    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294967294u));
    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
    ctx->SetS32(16, ctx->GetS32(16) + -1);
    o = !(ctx->GetU64(16) == ctx->GetU64(0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4294967294u, (ushort)ctx->GetU32(5));
    } while (o);
    }
    }
    // Writes a zero element at old length + inserted − removed in the current buffer; the length
    // field is still the old one here.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 2484268ul);
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    sub_00261F98(ctx, ram);
    ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(22));
    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(20));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(0));
    }
    // When the inserted count is nonzero, inserted × 2 bytes are copied from the source pointer
    // saved at sp+4 to data + position × 2 of the header the object now points at.
    bool p = ctx->GetU64(23) == ctx->GetU64(0);
    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
    if (!p)
    {
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(3, (int)ctx->GetU32(4) << 1);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(31, 2484324ul);
    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
    sub_0047C384(ctx, ram);
    }
    // Epilogue: the current header's length grows by register 30, and the saved registers and the
    // 176-byte frame are restored at the same offsets as in the prologue.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(30));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
    ctx->SetS32(29, ctx->GetS32(29) + 176);
            // Control returns through OnReturn with the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Releases 176 bytes of stack, the frame size used by sub_0025E520, then passes to
        /// sub_0025E8B0 without calling OnReturn here.
        /// </summary>
        public static unsafe void sub_0025E8A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025E8A8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 176);
    sub_0025E8B0(ctx, ram);
        }
    }
}
