/*
 * Routines that work on PS2 memory through CpuContext registers, following the MIPS convention:
 * arguments arrive in registers 4 to 8, results leave in register 2, register 29 is the stack
 * pointer and register 31 holds the address passed to RuntimeDispatcher.OnReturn. Each method
 * first gives its own address to RuntimeDispatcher.CheckEntry and skips its body when that returns
 * true. It saves any of registers 16 to 19 and 31 that it overwrites in a stack frame and restores
 * them before returning. sub_00456360, sub_004564F0 and sub_00456610 do not return on their own;
 * they continue into the method named after them. The groups cover a 32-slot table of 20-byte
 * entries, a header initialiser, and getters for one fixed block.
 */
namespace Castaway.Generated;

using Castaway.Core;
using static Castaway.Core.Ps2Memory;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Entry addresses given to RuntimeDispatcher.CheckEntry; each matches the hex suffix of the
    /// method that uses it, and the methods without a named constant pass their address as a
    /// literal instead.
    /// </summary>
    const ulong AdReloadHookAddress = 0x00456228ul;
    const ulong CountSelectableActiveEntriesAddress = 0x004562D8ul;
    const ulong IsActiveEntryValidAddress = 0x004562F8ul;
    const ulong LoadStatusAddAddress = 0x00456358ul;
    const ulong SaveSignatureCompareAddress = 0x00456360ul;
    const ulong SaveSignatureCompareLinkedAddress = 0x00456368ul;
    const ulong GetDescriptorElementActiveCountAddress = 0x004563F0ul;
    const ulong DrawOrAllocateCategoryAddress = 0x00456440ul;
    const ulong SaveSignatureLoadFormatAddress = 0x004564F0ul;
    const ulong SaveSignatureHelperAddress = 0x004564F8ul;
    const ulong MarkSaveSignatureMetadataDirtyAddress = 0x00456530ul;
    const ulong ClearSaveSignatureDirtyTailAddress = 0x00456550ul;

    /// <summary>
    /// Keeps register 4 in register 16 and register 5 in register 17. The stack area below the
    /// saved return address, at frame offset 32, is used as a buffer whose address (register 29)
    /// goes to sub_003D9A80, sub_003C5DA8 and sub_003D9AB0. On either branch sub_003D9AB0 runs once
    /// with register 5 = 2 before the frame is unwound.
    /// </summary>
    public static unsafe void sub_00456228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(AdReloadHookAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Before each call, register 31 is loaded with an address inside this routine, because the
        // callee hands that value to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, 4547144);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D9A80(ctx, ram);
        // Register 6 is built in two steps: the upper half is set here and the low 16 bits are
        // ORed in below. It is passed with registers 7 and 8 both set to 9.
        ctx->SetS32(6, 1415053312);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 17996);
        ctx->SetS32(7, 9);
        ctx->SetU64(31, 4547172);
        ctx->SetS32(8, 9);
        sub_003C5DA8(ctx, ram);
        // A zero result from sub_003C5DA8 takes the short path. Any nonzero result first runs the
        // word merge and sub_00449B80.
        bool skipRefresh = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!skipRefresh)
        {
            ctx->SetU64(31, 4547188);
            ctx->SetS32(5, 2);
            sub_003D9AB0(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 4547204);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D9B48(ctx, ram);
            // Keeps the top byte (mask 0xFF000000) of the word at register 16 + 16. Its low 24
            // bits (0x00FF0000 | 0xFFFF = 0x00FFFFFF) are replaced with those of the word read
            // from stack offset 16 after sub_003D9B48. Example: 0xAB123456 merged with 0x77654321
            // gives 0xAB654321.
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(2, 16711680);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            ctx->SetS32(5, -16777216);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(5));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(3));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4547252);
            Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(6));
            sub_00449B80(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4547264);
            ctx->SetS32(5, 2);
            sub_003D9AB0(ctx, ram);
        }
        // Restores the saved registers in the reverse of the prologue, then releases the 80-byte
        // frame.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_00449E70 with register 5 advanced by 4 and the other argument registers
    /// untouched, so register 2 is whatever that call returns.
    /// </summary>
    public static unsafe void sub_004562D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(CountSelectableActiveEntriesAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4547304);
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        sub_00449E70(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004562F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(IsActiveEntryValidAddress, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 20));
        bool skip = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!skip)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 16188));
            bool hasDescriptor = ctx->GetU64(3) != ctx->GetU64(0);
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the entry check; every register passes through unchanged.
    /// </summary>
    public static unsafe void sub_00456358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(LoadStatusAddAddress, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 64 and continues straight into sub_00456368; the return happens
    /// through that method's OnReturn.
    /// </summary>
    public static unsafe void sub_00456360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(SaveSignatureCompareAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_00456368(ctx, ram);
    }

    /// <summary>
    /// Searches the 32 entries of 20 bytes that start at offset 36 of the object in register 4 for
    /// one matching the key in register 5. It then calls sub_004563F0 with the object and the
    /// matching index, or -1 if none matched. Register 2 therefore ends as that entry's word at
    /// +16, or 0.
    /// </summary>
    public static unsafe void sub_00456368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(SaveSignatureCompareLinkedAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(19) + 36);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        bool continueLoop;
        bool matched = false;

        do
        {
            // An entry is compared only when the key and the entry's first word are both nonzero.
            // sub_0047DE90 receives that word and the key, and a zero result counts as a match (r2
            // < 1). With a zero key nothing can match, and all 32 entries are visited.
            bool hasDescriptor = ctx->GetU64(18) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (hasDescriptor)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 4547500);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0047DE90(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) < 1 ? 1UL : 0UL);
                }
            }

            bool found = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 5 takes the current index before the break, so a match at the fourth entry
            // passes 3 onward.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (found)
            {
                matched = true;
                break;
            }

            // Register 16 steps 20 bytes per index, so entry k is read at object + 36 + 20k; the
            // last entry, k = 31, is at +656.
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetU64(2, ctx->GetS64(17) < 32 ? 1UL : 0UL);
            continueLoop = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(16) + 20);
        }
        while (continueLoop);

        // -1 fails sub_004563F0's unsigned check against 32, so that call returns 0.
        if (!matched)
        {
            ctx->SetS32(5, -1);
        }
        ctx->SetU64(31, 4547540);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_004563F0(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at +16 of entry (register 5) of the table at register 4 + 36.
    /// It returns 0 when the index is not below 32, when the entry's word at +4 is zero, or when
    /// its word at +0 is zero. The index check is unsigned, so negative indexes fail too.
    /// </summary>
    public static unsafe void sub_004563F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(GetDescriptorElementActiveCountAddress, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(5) < 32 ? 1UL : 0UL);
        bool validIndex = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 20);
        if (!validIndex)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // Index times 20 through a signed multiply that also fills LO and HI. For index 3 the
        // entry starts at object + 60 + 36 = object + 96, and the words read are +100, +96 and
        // +112.
        long product = (long)ctx->GetS32(5) * ctx->GetS32(2);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(6, (int)product);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        ctx->SetS32(4, ctx->GetS32(4) + 36);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        bool hasStatus = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (hasStatus)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 16));
            }
        }

        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tests the fixed object at 5439488 + 4528 with sub_003DA158 and, only if that returns
    /// nonzero, with sub_003DA170. Only when both are nonzero does it call sub_003E24B8 with the
    /// caller's register 4 and register 5 = 96. Register 17 carries the caller's value past the two
    /// tests.
    /// </summary>
    public static unsafe void sub_00456440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(DrawOrAllocateCategoryAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5439488);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(2) + 4528);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4547684);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DA158(ctx, ram);
        bool needsAlloc = ctx->GetU64(2) != ctx->GetU64(0);
        if (!needsAlloc)
        {
            // Register 16 is restored separately on each branch; registers 17 and 31 are restored
            // after the branches join.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
            ctx->SetU64(31, 4547700);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DA170(ctx, ram);
            bool hasDevice = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (hasDevice)
            {
                ctx->SetU64(31, 4547716);
                ctx->SetS32(5, 96);
                sub_003E24B8(ctx, ram);
            }
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_00456440, except that sub_003E24B8 receives 98 in register 5.
    /// </summary>
    public static unsafe void sub_00456498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456498ul, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5439488);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(2) + 4528);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4547772);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DA158(ctx, ram);
        bool needsAlloc = ctx->GetU64(2) != ctx->GetU64(0);
        if (!needsAlloc)
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
            ctx->SetU64(31, 4547788);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DA170(ctx, ram);
            bool hasDevice = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (hasDevice)
            {
                ctx->SetU64(31, 4547804);
                ctx->SetS32(5, 98);
                sub_003E24B8(ctx, ram);
            }
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores zero at the address in register 2 and continues into sub_004564F8, so register 2 must
    /// hold a writable address on entry.
    /// </summary>
    public static unsafe void sub_004564F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(SaveSignatureLoadFormatAddress, ctx, ram)) return;
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        sub_004564F8(ctx, ram);
    }

    /// <summary>
    /// Chains three calls, each passing its register 2 result to the next as register 4. First
    /// sub_003BD250 with the caller's arguments, then sub_003BFB58 with 36 and 0 in registers 5 and
    /// 6, then sub_00456610, which initialises the returned block and returns its address.
    /// </summary>
    public static unsafe void sub_004564F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(SaveSignatureHelperAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4547848);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 36);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4547864);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 4547872);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00456610(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the header at register 4 through sub_00456610, leaving it in the state traced there.
    /// </summary>
    public static unsafe void sub_00456530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(MarkSaveSignatureMetadataDirtyAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4547904);
        sub_00456610(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00456678 with the caller's register 4 and register 5 set to 2.
    /// </summary>
    public static unsafe void sub_00456550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(ClearSaveSignatureDirtyTailAddress, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(5, 2);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4547936);
        sub_00456678(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If register 4 is nonzero, reads a table pointer from the object's first word. From that
    /// table it takes a signed 16-bit offset at +48 and a function address at +52. It calls the
    /// function through RuntimeDispatcher.CallIndirect with register 4 = object + offset and
    /// register 5 = 3. A zero object skips the call.
    /// </summary>
    public static unsafe void sub_00456570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456570ul, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool hasTransfer = ctx->GetU64(6) != ctx->GetU64(0);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (hasTransfer)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            // The offset is sign-extended, so a halfword of 0xFFF8 moves the argument 8 bytes
            // below the object.
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 52));
            uint ownerEntry = ctx->GetU32(3);
            ctx->SetU64(31, 4547992);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ownerEntry, ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the fixed address 6029312 - 27080 = 6002232 in register 2; the three getters below
    /// read fields of this same block.
    /// </summary>
    public static unsafe void sub_004565A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004565A8ul, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -27080);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004565B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004565B8ul, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // Adding 4294940228 to a 32-bit address wraps modulo 2^32, so the read is at 6029312 -
        // 27068 = 6002244, which is field +12 of the block sub_004565A8 returns.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294940228));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004565C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004565C8ul, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // Same wraparound: 6029312 - 27064 = 6002248, which is field +16.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294940232));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004565D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004565D8ul, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // 6029312 - 27060 = 6002252, field +20. It is read as a halfword and zero-extended, so
        // 0xFFFF gives 65535, not -1.
        ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(3) + 4294940236));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises a header at register 4: halfword +12 becomes 1, word +0 becomes 5242880 + 20032,
    /// and word +16 is rebuilt from its old value. It then continues into sub_0045664C with
    /// register 5 = register 4 + 20 to clear the remaining fields.
    /// </summary>
    public static unsafe void sub_00456610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456610ul, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 16));
        ctx->SetS32(3, -16777216);
        ctx->SetS32(6, 16777216);
        ctx->SetS32(5, 33488896);
        // Trace of word +16: AND with 0xFF000000, OR with 0x01000000, then AND with 0x01FFFFFF
        // (33488896 | 65535). The last mask keeps only bit 24 of the top byte, and the OR has set
        // that bit, so the stored word is 16777216 whatever it held before.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(7, 1);
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        ctx->SetS32(3, 5242880);
        Write16(ctx, ram, ctx->GetU32(4) + 12, (ushort)ctx->GetU32(7));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        ctx->SetS32(3, ctx->GetS32(3) + 20032);
        Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(4) + 20);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        sub_0045664C(ctx, ram);
    }

    /// <summary>
    /// Zeroes words +4, +8 and +20 and halfword +14 of the block at register 4. It also zeroes
    /// words +4 and +8 of the block at register 5, which are header offsets +24 and +28 when
    /// reached from sub_00456610. It returns register 4 in register 2.
    /// </summary>
    public static unsafe void sub_0045664C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0045664Cul, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Write16(ctx, ram, ctx->GetU32(4) + 14, (ushort)ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
