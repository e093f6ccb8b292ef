// Castaway generated static recompiler output.
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Lifted PS2 functions.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Removes from each of four circular lists in the block passed in a0 the first node whose
    /// payload's word at offset 4 equals a1, then returns 1 in register 2. The list heads are at
    /// a0, a0+12, a0+36 and a0+48. Registers follow the MIPS convention: 29 is the stack pointer,
    /// 31 the return address, 4 and 5 the arguments, 2 the result, and 16 to 20 are callee-saved.
    /// Each node holds its next link at +0, its previous link at +4 and a payload pointer at +8.
    /// </summary>
    public static unsafe void sub_001A0F08(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry, the function returns before
        // touching the stack, so no saves, list edits or calls below happen and register 2 is not
        // set to 1.
        if (RuntimeDispatcher.CheckEntry(1707784, ctx, ram)) return;
        // Reserves a 368-byte frame; the saves at offsets 272 to 352 and the restores at the end
        // use the same offsets, and the final add of 368 must match this subtraction.
        ctx->SetS32(29, ctx->GetS32(29) + -368);
        // Registers 16 to 20 are saved as full 128-bit values because they are overwritten below,
        // and they must reach the caller intact. Register 16 is even reused for a payload in the
        // last list.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(20));
        // The return address is saved because each call below first sets register 31 to its own
        // resume address; it is read back just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
            // The loop stops either at the head itself (empty list or no match) or at the first
            // node whose payload word at +4 equals the key. The current node is kept in the stack
            // slot at sp+0, which the code after the loop reads. Loads are sign-extended, so these
            // 64-bit comparisons match a 32-bit compare.
            bool beq847 = (ctx->GetU64(2) == ctx->GetU64(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
            if (beq847) break;
            // Follows the payload pointer at node+8 and reads the key field at payload+4. Register
            // 2 is then reloaded from sp+0 so that on a match it still holds the node, not the
            // payload.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            bool bne840 = !(ctx->GetU64(3) == ctx->GetU64(18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            if (!bne840) break;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            // Advances along the next link. Example: head S with S->A->B->S where only B's payload
            // holds the key: the first pass rejects A, the second stops with sp+0 = B.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // Both loop exits leave the answer at sp+0: the head when nothing matched, so removal is
        // skipped, or the matching node.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        bool beq849 = (ctx->GetU64(3) == ctx->GetU64(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
        if (!beq849)
        {
            // 4784128 plus 8932 addresses a global word that is passed as the first argument to
            // sub_001A01E0, with the matched payload as the second. This happens before the node
            // is unlinked.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(31, 1707896);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8932));
            sub_001A01E0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            // The payload pointer is kept in s1, a callee-saved register, so it survives the
            // unlink and the call to sub_003C0540 and is still there for the indirect call.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
            // The node to unlink is reached as next->prev rather than directly. While previous
            // links mirror next links this is the matched node itself. Register 4 then also serves
            // as the argument to sub_003C0540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            // sub_003C0540 is called only for a non-zero node pointer.
            bool beq852 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            if (!beq852)
            {
                ctx->SetU64(31, 1707960);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            }
            // The indirect call is skipped when the removed node's payload pointer is zero.
            bool beq854 = (ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
            if (!beq854)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 1707996);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // The target comes from emulated memory, so the dispatcher resolves it at run time
                // instead of a direct C# call.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // Second list: its head is base+12, held in registers 2 and 5, and the current node is
        // kept at sp+16. s3 and s4 are set here to the heads at +36 and +48 for the third and
        // fourth lists.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetS32(2, ctx->GetS32(16) + 12);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(19, ctx->GetS32(16) + 36);
        bool beq858 = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(20, ctx->GetS32(16) + 48);
        bool beq860 = false;
        if (!beq858)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            beq860 = (ctx->GetU64(3) == ctx->GetU64(18));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!beq860)
            {
                // The loop is entered with the first node already rejected, so each pass steps
                // forward before testing. It ends at the head or at a match, leaving that node in
                // sp+16.
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                while (true)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(4));
                    bool beq862 = (ctx->GetU64(2) == ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                    if (beq862) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    bool bne865 = !(ctx->GetU64(3) == ctx->GetU64(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    if (!bne865) break;
                }
            }
        }
        // Unless the first node matched, register 3 still holds a stale node, so the final
        // position is read back from sp+16.
        if (!beq860)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        }
        // A result equal to the head means no match. Otherwise the first list's sequence repeats:
        // sub_001A01E0 with the global word and payload, unlink, sub_003C0540 on the node, and the
        // indirect call on the payload.
        bool beq868 = (ctx->GetU64(3) == ctx->GetU64(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(5));
        if (!beq868)
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(31, 1708120);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8932));
            sub_001A01E0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            bool beq871 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
            if (!beq871)
            {
                ctx->SetU64(31, 1708184);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
            }
            bool beq873 = (ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(2));
            if (!beq873)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 1708220);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // Third list, with its head in s3 (base+36) and the current node kept at sp+80. Unlike the
        // first two lists, a match here is removed without calling sub_001A01E0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(19));
        bool beq877 = (ctx->GetU64(2) == ctx->GetU64(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(2));
        // Same role as beq860: starting false makes an empty list or a later match read the final
        // node back from sp+80.
        bool beq879 = false;
        if (!beq877)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            beq879 = (ctx->GetU64(3) == ctx->GetU64(18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            if (!beq879)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                while (true)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(4));
                    bool beq881 = (ctx->GetU64(2) == ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(2));
                    if (beq881) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    bool bne884 = !(ctx->GetU64(3) == ctx->GetU64(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                    if (!bne884) break;
                }
            }
        }
        if (!beq879)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        }
        bool beq887 = (ctx->GetU64(2) == ctx->GetU64(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(19));
        if (!beq887)
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            bool beq890 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));
            if (!beq890)
            {
                ctx->SetU64(31, 1708364);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));
            }
            bool beq892 = (ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU32(2));
            if (!beq892)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 1708400);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // Fourth list, with its head in s4 (base+48) and the current node kept at sp+144. Register
        // 4 is set to the head as the loop's end marker.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU32(20));
        bool beq896 = (ctx->GetU64(2) == ctx->GetU64(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(2));
        if (!beq896)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            bool beq898 = (ctx->GetU64(3) == ctx->GetU64(18));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!beq898)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                while (true)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU32(4));
                    bool beq900 = (ctx->GetU64(2) == ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(2));
                    if (beq900) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    bool bne903 = !(ctx->GetU64(3) == ctx->GetU64(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                    if (!bne903) break;
                }
            }
        }
        // The final node is read back from sp+144 on every path: the first node when it matched or
        // the list was empty, otherwise where the loop stopped.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        bool beq905 = (ctx->GetU64(4) == ctx->GetU64(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU32(20));
        if (!beq905)
        {
            // The payload goes to s0, which is free because the block base is no longer needed.
            // Being callee-saved, it survives the calls below.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            ctx->SetS32(5, 4784128);
            // If the signed 16-bit global at 4784128 plus 8940 equals the payload's signed 16-bit
            // field at +28, that global is cleared to zero before the node is removed. Any other
            // value leaves it unchanged.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8940));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 28));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 8940, (ushort)ctx->GetU32(0));
            }
            // The unlink, the call to sub_003C0540 and the indirect call below follow the earlier
            // lists, with s0 as the payload.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            bool beq908 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256));
            if (!beq908)
            {
                ctx->SetU64(31, 1708568);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256));
            }
            bool beq910 = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetU32(2));
            if (!beq910)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 1708604);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // Callee-saved registers and the return address are restored from the same frame offsets
        // used at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        // The result is 1 on every path past the entry check, whether or not any node was removed.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272));
        // Dropping the 368-byte frame returns the stack pointer to its entry value before control
        // leaves through the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 368);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
