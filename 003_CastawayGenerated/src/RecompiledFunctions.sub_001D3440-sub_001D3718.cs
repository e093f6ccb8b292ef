// auto-generated, do not modify

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_001D3440 @ 0x001d3440
    /// </summary>
    public static unsafe void sub_001D3440(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the body is
        // skipped entirely, so no 0xC0-byte frame is pushed and no registers are saved or changed.
        if (RuntimeDispatcher.CheckEntry(0x001D3440u, ctx, ram)) return;
        // 001d3440: addiu $29, $29, -0xC0
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // 001d3444: sq $17, 0xa0($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160), ctx->GetVec(17));
        // 001d3448: sq $16, 0xb0($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176), ctx->GetVec(16));
        // 001d344c: addu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 001d3450: sq $18, 0x90($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144), ctx->GetVec(18));
        // 001d3454: sd $31, 0x80($29)
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 128), ctx->GetU64(31));
        // 001d3458: lw $3, 0x0($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
        // $17 holds the list head passed in $4. Nodes keep a forward link at +0 and a backward
        // link at +4, so a head whose forward link points back to itself has no nodes.
        bool listEmpty = (ctx->GetU64(3) == ctx->GetU64(17));
        // 001d3460: lq $16, 0xb0($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176)));
        // For an empty list the code jumps straight to the shared exit. $16 has already been
        // reloaded from its save slot above, so the early path restores it the same way the full
        // path does.
        if (!listEmpty)
        {
            // 001d3464: lw $2, 0x4($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)));
            // The list is known to be non-empty here, so a forward link equal to the backward link
            // means exactly one node, which leaves nothing to split. $4 is set to the frame base
            // either way, ready for the first helper call.
            bool singleNode = (ctx->GetU64(3) == ctx->GetU64(2));
            // 001d346c: addu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // With two or more nodes the frame serves as scratch space. +0x00 and +0x20 are two
            // empty heads (left and right), +0x30 and +0x40 are walking cursors, and +0x50..+0x70
            // are splice temporaries. The caller's $31 sits at +0x80, and $18, $17 and $16 at
            // +0x90, +0xA0 and +0xB0.
            if (!singleNode)
            {
                // 001d3470: addu $5, $0, $0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // $31 is loaded before each call because every callee saves it in its own frame
                // and hands it to RuntimeDispatcher.OnReturn when it finishes. Here sub_0047C480
                // receives the left head address, 0 and 8, and then both words of that head are
                // pointed back at it, so it reads as empty.
                ctx->SetU64(31, 0x001D347CUL);
                // 001d3478: ori $6, $0, 8
                ctx->SetS32(6, 8);
                // 001d347c: jal 0x47c480
                sub_0047C480(ctx, ram);
                // 001d3480: addiu $16, $29, 0x20
                ctx->SetS32(16, ctx->GetS32(29) + 32);
                // 001d3484: sw $29, 0x0($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(29));
                // 001d3488: sw $29, 0x4($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4), ctx->GetU32(29));
                // 001d348c: addu $4, $16, $0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // 001d3490: addu $5, $0, $0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // The same three-argument call is made for the right head at frame +0x20. $18
                // keeps that address for the rest of the routine, because $18 is callee-saved and
                // survives the recursive calls.
                ctx->SetU64(31, 0x001D3498UL);
                // 001d3498: ori $6, $0, 8
                ctx->SetS32(6, 8);
                // 001d349c: jal 0x47c480
                sub_0047C480(ctx, ram);
                // 001d34a0: addu $18, $16, $0
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                // 001d34a4: lw $2, 0x0($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
                // 001d34a8: sw $16, 0x20($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetU32(16));
                // 001d34ac: sw $16, 0x4($16)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4), ctx->GetU32(16));
                // 001d34b0: sw $2, 0x30($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetU32(2));
                // The forward cursor at +0x30 starts on the first node and the backward cursor at
                // +0x40 starts on the head itself. Both are kept in memory, not registers, so the
                // walk below reads and writes them on each step.
                bool firstIsEnd = (ctx->GetU64(2) == ctx->GetU64(17));
                // 001d34b8: sw $17, 0x40($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetU32(17));
                if (!firstIsEnd)
                {
                    // 001d34bc: lw $2, 0x0($2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))));
                    // The forward cursor is moved one node ahead before the loop starts. With two
                    // nodes A,B this makes it B, the first pass steps the backward cursor from the
                    // head to B, the cursors meet, and the split point is B.
                    bool secondIsEnd = (ctx->GetU64(2) == ctx->GetU64(17));
                    // 001d34c4: sw $2, 0x30($29)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetU32(2));
                    if (!secondIsEnd)
                    {
                        bool keepWalking;
                        // Each pass steps the backward cursor one node back, then steps the
                        // forward cursor one node ahead. The loop stops as soon as the two touch.
                        // With A,B,C the forward cursor ends on C, and with A,B,C,D it ends on C,
                        // so the left part gets the extra node when the count is odd.
                        do
                        {
                            // 001d34c8: lw $2, 0x40($29)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
                            // 001d34cc: lw $4, 0x30($29)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
                            // 001d34d0: lw $3, 0x4($2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4)));
                            // The backward cursor is written back before the test, so the value at
                            // +0x40 is current even when the loop exits here.
                            bool cursorsMet = (ctx->GetU64(4) == ctx->GetU64(3));
                            // 001d34d8: sw $3, 0x40($29)
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetU32(3));
                            if (cursorsMet)
                            {
                                break;
                            }
                            // 001d34dc: lw $2, 0x0($4)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4))));
                            // After the forward step, the loop stops if the forward cursor has
                            // landed on the backward cursor's node. The new forward position is
                            // still stored into +0x30 on that final pass.
                            keepWalking = (ctx->GetU64(2) != ctx->GetU64(3));
                            // 001d34e4: sw $2, 0x30($29)
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetU32(2));
                        } while (keepWalking);
                    }
                }
                // 001d34e8: lw $6, 0x0($17)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
                // 001d34ec: lw $5, 0x0($29)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
                // 001d34f0: lw $4, 0x30($29)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
                // 001d34f4: sw $5, 0x50($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetU32(5));
                // 001d34f8: sw $6, 0x60($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96), ctx->GetU32(6));
                // $6 is the first node, $4 is the split node and $5 is the left head. A range that
                // starts and ends at the same node holds nothing, so the relinking is skipped.
                bool splitEmpty = (ctx->GetU64(6) == ctx->GetU64(4));
                // 001d3500: sw $4, 0x70($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112), ctx->GetU32(4));
                // This moves the run from first up to, but not including, the split node so that
                // it sits before the left head. The three forward-link writes come first, while
                // the backward links they read are still intact. $3 saves the head's old backward
                // link, because that link is overwritten before it is copied into the first node's
                // backward link. The source list ends up closed over the gap.
                if (!splitEmpty)
                {
                    // 001d3504: lw $2, 0x4($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4)));
                    // 001d3508: sw $5, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(5));
                    // 001d350c: lw $2, 0x4($6)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4)));
                    // 001d3510: sw $4, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(4));
                    // 001d3514: lw $2, 0x4($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
                    // 001d3518: sw $6, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(6));
                    // 001d351c: lw $3, 0x4($5)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
                    // 001d3520: lw $2, 0x4($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4)));
                    // 001d3524: sw $2, 0x4($5)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(2));
                    // 001d3528: lw $2, 0x4($6)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4)));
                    // 001d352c: sw $2, 0x4($4)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4), ctx->GetU32(2));
                    // 001d3530: sw $3, 0x4($6)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4), ctx->GetU32(3));
                }
                // 001d3534: lw $4, 0x20($29)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
                // 001d3538: lw $5, 0x0($17)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
                // $4 is now the empty right head and $5 is the split node, which is the source's
                // first remaining node. If anything is left in the source, every node from there
                // to the source head is moved in front of the right head, leaving the source
                // empty.
                bool sourceEmpty = (ctx->GetU64(5) == ctx->GetU64(17));
                // 001d3540: sw $4, 0x50($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetU32(4));
                // The same relinking order is used as for the left part, with the source head
                // acting as the end of the range. This is why the source's own backward link is
                // read and rewritten last.
                if (!sourceEmpty)
                {
                    // 001d3544: lw $2, 0x4($17)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)));
                    // 001d3548: sw $4, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(4));
                    // 001d354c: lw $2, 0x4($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
                    // 001d3550: sw $17, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(17));
                    // 001d3554: lw $2, 0x4($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4)));
                    // 001d3558: sw $5, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(5));
                    // 001d355c: lw $3, 0x4($4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4)));
                    // 001d3560: lw $2, 0x4($17)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)));
                    // 001d3564: sw $2, 0x4($4)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4), ctx->GetU32(2));
                    // 001d3568: lw $2, 0x4($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
                    // 001d356c: sw $2, 0x4($17)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4), ctx->GetU32(2));
                    // 001d3570: sw $3, 0x4($5)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(3));
                }
                // The left half is processed by a recursive call. Each call builds its own
                // 0xC0-byte frame, so the nested left and right heads never overlap this frame's
                // heads.
                ctx->SetU64(31, 0x001D3574UL);
                // 001d3578: addu $4, $29, $0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // 001d357c: jal 0x1d3440
                sub_001D3440(ctx, ram);
                // The right half at $18 is processed by a second recursive call, after the left
                // half has finished.
                ctx->SetU64(31, 0x001D357CUL);
                // 001d3584: addu $4, $18, $0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // 001d3588: jal 0x1d3440
                sub_001D3440(ctx, ram);
                // 001d358c: lw $4, 0x0($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
                // 001d3590: lw $5, 0x0($29)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
                // The source is empty at this point, so $4 (its first node) is the source head
                // itself. If the left list has nodes, all of them are moved back in front of the
                // source head, which leaves the source holding exactly the processed left half.
                bool leftEmpty = (ctx->GetU64(5) == ctx->GetU64(29));
                // 001d3598: sw $4, 0x50($29)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetU32(4));
                // The relinking matches the two earlier blocks, with the left head at the frame
                // base as the end of the range and the source head as the insertion point.
                if (!leftEmpty)
                {
                    // 001d359c: lw $2, 0x4($29)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4)));
                    // 001d35a0: sw $4, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(4));
                    // 001d35a4: lw $2, 0x4($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
                    // 001d35a8: sw $29, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(29));
                    // 001d35ac: lw $2, 0x4($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4)));
                    // 001d35b0: sw $5, 0x0($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(5));
                    // 001d35b4: lw $3, 0x4($4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4)));
                    // 001d35b8: lw $2, 0x4($29)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4)));
                    // 001d35bc: sw $2, 0x4($4)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4), ctx->GetU32(2));
                    // 001d35c0: lw $2, 0x4($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
                    // 001d35c4: sw $2, 0x4($29)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4), ctx->GetU32(2));
                    // 001d35c8: sw $3, 0x4($5)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(3));
                }
                // 001d35cc: addu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_001D3318 receives the source head in $4 and the right head in $5.
                ctx->SetU64(31, 0x001D35C8UL);
                // 001d35d4: addu $5, $18, $0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // 001d35d8: jal 0x1d3318
                sub_001D3318(ctx, ram);
                // 001d35dc: lw $16, 0x20($29)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
                // Whatever is still linked into the right head is walked next. If the head's
                // forward link points to itself, the walk is skipped and $16 is loaded straight
                // from the left head.
                if (ctx->GetU64(16) == ctx->GetU64(18))
                {
                    // 001d35e8: lw $16, 0x0($29)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
                }
                else
                {
                    // 001d35e4: addu $4, $16, $0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    do
                    {
                        // The next node is read before sub_003C0540 is called with the current
                        // node, so the walk never reads a node after the call. A zero pointer
                        // skips the call but the walk still moves on.
                        bool nodeIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                        // 001d35f0: lw $16, 0x0($16)
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
                        if (!nodeIsNull)
                        {
                            ctx->SetU64(31, 0x001D35E8UL);
                            // 001d35f8: jal 0x3c0540
                            sub_003C0540(ctx, ram);
                        }
                        // 001d3600: addu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    } while (ctx->GetU64(16) != ctx->GetU64(18));
                    // 001d3604: lw $16, 0x0($29)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
                }
                // 001d3608: addu $17, $29, $0
                ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                // The left head gets the same walk. $17 no longer needs the source head, because
                // its saved value is reloaded on exit, so it now holds the left head address as
                // the end marker.
                bool leftDone = ctx->GetU64(16) == ctx->GetU64(29);
                if (!leftDone)
                {
                    // 001d3610: addu $4, $16, $0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The loop ends when the forward chain comes back to the left head at $17.
                    // Each non-zero node is passed to sub_003C0540 only after its successor has
                    // been read.
                    do
                    {
                        bool leftNodeIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                        // 001d361c: lw $16, 0x0($16)
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
                        if (!leftNodeIsNull)
                        {
                            ctx->SetU64(31, 0x001D3610UL);
                            // 001d3624: jal 0x3c0540
                            sub_003C0540(ctx, ram);
                        }
                        // 001d362c: addu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    } while (ctx->GetU64(16) != ctx->GetU64(17));
                }
                // 001d3630: lq $16, 0xb0($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176)));
            }
        }
        // 001d3644: lq $17, 0xa0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160)));
        // 001d3648: lq $18, 0x90($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144)));
        // 001d364c: ld $31, 0x80($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 128)));
        // 001d3650: addiu $29, $29, 0xc0
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // 001d3654: jr $31
        // 001d3658: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Every path out restores $16, $17, $18 and $31 from the frame and then releases the 0xC0
        // bytes before OnReturn, so nested calls unwind in order.
        return;
    }

    /// <summary>
    /// sub_001D3630 @ 0x001d3630
    /// </summary>
    public static unsafe void sub_001D3630(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before the 0x80-byte frame is built.
        if (RuntimeDispatcher.CheckEntry(0x001D3630u, ctx, ram)) return;
        // 001d3630: addiu $29, $29, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 001d3634: sq $18, 0x50($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(18));
        // 001d3638: sq $19, 0x40($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(19));
        // 001d363c: addu $18, $6, $0
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 001d3640: sq $20, 0x30($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(20));
        // 001d3644: addu $19, $5, $0
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // 001d3648: sq $22, 0x10($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(22));
        // 001d364c: addu $20, $7, $0
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        // 001d3650: sq $16, 0x70($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112), ctx->GetVec(16));
        // 001d3654: addu $22, $4, $0
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        // 001d3658: sq $17, 0x60($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96), ctx->GetVec(17));
        // 001d365c: sq $21, 0x20($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(21));
        // Arguments are moved into callee-saved registers so they survive the two calls below. $22
        // is the result slot, $19 the container, $18 a node, $20 a pointer to a halfword key and
        // $8 a flag.
        bool flagSet = !(ctx->GetU64(8) == ctx->GetU64(0));
        // 001d3664: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // keepPosition marks the two cases that skip the block below and keep the $21 value
        // already chosen.
        bool keepPosition = false;
        if (!flagSet)
        {
            // 001d3668: addiu $17, $19, 0x4
            ctx->SetS32(17, ctx->GetS32(19) + 4);
            // $17 becomes the container address plus 4. If the node in $18 is that same address,
            // $21 stays 0.
            bool atEnd = (ctx->GetU64(18) == ctx->GetU64(17));
            // 001d3670: addu $21, $0, $0
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (atEnd)
            {
                keepPosition = true;
            }
            else
            {
                // 001d3674: lh $2, 0x0($20)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(20))));
                // 001d3678: lh $3, 0x10($18)
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18) + 16)));
                // 001d367c: slt $2, $2, $3
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                // The halfwords are sign-extended before the compare, so 0xFFFF counts as -1. Key
                // 5 against node key 3 gives 5<3 false, so $21 stays 1. Key 2 against node key 3
                // gives true, so the code falls into the block below and $21 becomes 0.
                bool notLess = (ctx->GetU64(2) == ctx->GetU64(0));
                // 001d3684: addiu $21, $0, 0x1
                ctx->SetS32(21, 1);
                if (notLess)
                {
                    keepPosition = true;
                }
            }
        }
        // If $8 was non-zero, or the key was less than the node's key, $21 is cleared and $17 is
        // set to the container address plus 4. So $21 ends as 1 only when $8 is zero, $18 is not
        // the container address plus 4, and the key is not less than the node's key.
        if (!keepPosition)
        {
            // 001d3688: addu $21, $0, $0
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            // 001d368c: addiu $17, $19, 0x4
            ctx->SetS32(17, ctx->GetS32(19) + 4);
        }
        // 001d3690: lui $5, 0x4b    # 4915200
        ctx->SetS32(5, 4915200);
        // 001d3694: lui $8, 0x4b    # 4915200
        ctx->SetS32(8, 4915200);
        // 001d3698: ori $8, $8, 0x4a98
        ctx->SetS32(8, ctx->GetS32(8) + 19096);
        // 001d369c: addiu $9, $0, 0xd1
        ctx->SetS32(9, 209);
        // 001d36a0: ori $5, $5, 0x4a90
        ctx->SetS32(5, ctx->GetS32(5) + 19088);
        // 001d36a4: addiu $4, $0, 0x18
        ctx->SetS32(4, 24);
        // 001d36a8: addu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_003C0748 is called with 24 in $4, two constant addresses in $5 and $8, 209 in $9,
        // and zeros in $6 and $7. The pointer it returns in $2 is kept in $16.
        ctx->SetU64(31, 0x001D36B4UL);
        // 001d36b0: addu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 001d36b4: jal 0x3c0748
        sub_003C0748(ctx, ram);
        // 001d36b8: addu $16, $2, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 001d36bc: addu $5, $18, $0
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // 001d36c0: ldl $2, 0x7($20)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(20) + 7));
        // 001d36c4: ldr $2, 0x0($20)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(20)));
        // 001d36c8: sdl $2, 0x17($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(16) + 23));
        // 001d36cc: sdr $2, 0x10($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(16) + 16));
        // 001d36d0: addu $6, $17, $0
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // 001d36d4: addu $7, $21, $0
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
        // The ldl/ldr pair reads eight bytes from the key pointer without requiring 8-byte
        // alignment, and the sdl/sdr pair writes them to offsets 0x10..0x17 of the returned
        // object. The comparisons elsewhere read the key from that same +0x10 offset. sub_0046B658
        // then receives the object, the node, the container address plus 4 and the $21 choice.
        ctx->SetU64(31, 0x001D36DCUL);
        // 001d36dc: addu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 001d36e0: jal 0x46b658
        sub_0046B658(ctx, ram);
        // 001d36e4: lw $3, 0x14($19)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20)));
        // 001d36e8: addu $2, $22, $0
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        // 001d36ec: lq $17, 0x60($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96)));
        // 001d36f0: addiu $3, $3, 0x1
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        // 001d36f4: lq $18, 0x50($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
        // 001d36f8: sw $3, 0x14($19)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 20), ctx->GetU32(3));
        // 001d36fc: sw $16, 0x0($22)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(22)), ctx->GetU32(16));
        // 001d3700: lq $16, 0x70($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112)));
        // 001d3704: lq $19, 0x40($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
        // 001d3708: lq $20, 0x30($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        // 001d370c: lq $21, 0x20($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        // 001d3710: lq $22, 0x10($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // 001d3714: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        // 001d3718: addiu $29, $29, 0x80
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // 001d371c: jr $31
        // 001d3720: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // The 32-bit counter at container +0x14 has been incremented by one and the new object
        // pointer written into the caller's slot. $2 returns the slot address.
        return;
    }

    /// <summary>
    /// sub_001D3718 @ 0x001d3718
    /// </summary>
    public static unsafe void sub_001D3718(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before the 0x60-byte frame is built.
        if (RuntimeDispatcher.CheckEntry(0x001D3718u, ctx, ram)) return;
        // 001d3718: addiu $29, $29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 001d371c: addiu $2, $0, 0x1
        ctx->SetS32(2, 1);
        // 001d3720: sq $16, 0x50($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(16));
        // 001d3724: sq $17, 0x40($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(17));
        // 001d3728: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 001d372c: sq $18, 0x30($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // 001d3730: addu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 001d3734: sq $19, 0x20($29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(19));
        // 001d3738: addu $18, $6, $0
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 001d373c: sd $31, 0x10($29)
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // 001d3740: lw $3, 0xc($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12)));
        // $16 is the result pair, $17 the container and $18 the key pointer. The word at container
        // +0xC is the starting node, and zero means there are no nodes. $2 was set to 1 above so
        // that an empty container takes the same path as a key that compared less.
        bool treeEmpty = (ctx->GetU64(3) == ctx->GetU64(0));
        // 001d3748: addiu $4, $17, 0x4
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        if (!treeEmpty)
        {
            // 001d374c: lh $5, 0x0($18)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18))));
            // 001d3750: lh $2, 0x10($3)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16)));
            // The descent follows the link at node +4 when the key is less than the node's
            // halfword at +0x10, and the link at node +0 otherwise. It stops on a zero link,
            // leaving $4 as the last node visited and $2 as that node's comparison result.
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                bool keyLess = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (keyLess)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4)));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4))));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16)));
            }
        }
        // $19 keeps the last visited node, or the container address plus 4 if there were no nodes,
        // as the parent for any insertion.
        bool lastNotLess = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        bool insert = false;
        // When the last comparison was less, the parent is checked against the word at container
        // +8. If they match, the key is inserted at once without a further compare.
        if (!lastNotLess)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8)));
            bool notLeftmost = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            if (!notLeftmost)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                insert = true;
            }
            else
            {
                ctx->SetU64(31, 0x001D379CUL);
                // Otherwise sub_0046BE68 is called with the parent. The node it returns replaces
                // $4 as the node whose key is compared below.
                sub_0046BE68(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
        }
        if (!insert)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4) + 16)));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18))));
            // The key is inserted only when the compared node's key is strictly less than the new
            // key. If it is not less, the compared node is reported instead and nothing is
            // inserted.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
            bool notLess = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!notLess)
            {
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                insert = true;
            }
        }
        if (insert)
        {
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001D37C8UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_001D3630 receives the frame base as its result slot, the container, the parent,
            // the key pointer and a zero flag. Its $8 test therefore always takes the compare path
            // from here. It writes the new node into frame +0.
            sub_001D3630(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->SetS32(2, 1);
            // The result pair becomes the new node at +0 and the value 1 at +4.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(3));
        }
        else
        {
            // When no insertion happens, the result pair becomes the existing node and 0.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4), ctx->GetU32(0));
        }
        // $2 returns the address of the result pair. The saved registers and $31 are then
        // restored, and the 0x60-byte frame is released before OnReturn.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
