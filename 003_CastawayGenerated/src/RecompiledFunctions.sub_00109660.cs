/*
 * Updates a state record whose address arrives in register 4 and returns a byte-sized code in
 * register 2, working on the emulated registers in ctx and the memory in ram. It keeps the record
 * pointer in register 16 for the whole body, and uses registers 17 and 18 for intermediate results
 * and the pending return value. On entry it calls sub_001210E8 with code 70 and sub_0010C888. A
 * nonzero result from sub_0010C888 is stored at byte 1638 and looked up in an 11-entry table to
 * pick the result. A zero result updates the flag word at offset 1708 and the counter word at
 * offset 456. It also manages the byte at offset 1639 through sub_001C0238, sub_0040D9C0 and
 * related calls.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 29 is the stack pointer and register 31 the return address, following the MIPS
        /// convention. Register 0 reads as zero, so adding it to a register copies that register,
        /// and adding it to itself yields zero.
        /// </summary>
        public static void sub_00109660(CpuContext* ctx, byte* ram)
        {
            // The value passed is this method's own address, 1087072 (0x109660).
            if (RuntimeDispatcher.CheckEntry(1087072u, ctx, ram)) return;
            // Opens a 96-byte frame. Saved registers go at offsets 16 to 95, and offsets 0, 4 and
            // 8 are left for out-values written by sub_001C0238.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(5, 70);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            // Register 31 is saved because every call below overwrites it with its own return
            // address before the jump.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(31, 1087108ul);
            // The record pointer is copied into register 16 so that it survives the calls. Every
            // later access to offsets 144, 148, 456, 1638, 1639, 1708 and 1716 goes through this
            // copy.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_001210E8(ctx, ram);
            // Keeps only the low byte of sub_001210E8's result in register 18. This is the default
            // return value for the paths that end by copying register 18 into register 2.
            ctx->SetU64(18, ctx->GetU64(2) & 255ul);
            ctx->SetU64(31, 1087120ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0010C888(ctx, ram);
            // Register 17 holds the result of sub_0010C888. A nonzero value selects the table path
            // below, and zero selects the flag and counter path.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(17) == ctx->GetU64(0))) 
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
                // When byte 1639 is nonzero, sub_0011F718 runs before byte 1638 is read. Otherwise
                // byte 1638 is read directly.
                if (ctx->GetU64(2) == ctx->GetU64(0)) 
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638u));
                }
                else 
                {
                    ctx->SetU64(31, 1087152ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011F718(ctx, ram);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638u));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) 
                {
                    ctx->SetU64(2, ctx->GetU64(17) & 255ul);
                }
                else 
                {
                    // The comparison is captured before register 2 is overwritten. sub_0010A930
                    // therefore runs only when the old byte 1638 is nonzero and differs from the
                    // new value in register 17.
                    bool flag4 = ctx->GetU64(2) == ctx->GetU64(17);
                    ctx->SetU64(2, ctx->GetU64(17) & 255ul);
                    if (!flag4) 
                    {
                        ctx->SetU64(31, 1087180ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0010A930(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(17) & 255ul);
                    }
                }
                // Rebases the low byte of register 17 by 5, so values 5 through 15 map to table
                // indices 0 through 10. The unsigned compare also rejects values below 5, because
                // the subtraction makes them negative. For example, 3 gives -2, which is far above
                // 11 when read unsigned, so register 18 becomes 3.
                ctx->SetS32(4, ctx->GetS32(2) + -5);
                ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 11ul) ? 1 : 0));
                bool flag5 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1638u, (byte)ctx->GetU32(17));
                if (!flag5) 
                {
                    ctx->SetS32(2, 4849664);
                    // Each table entry is 4 bytes, at 0x4A0000 + 29712 = 0x4A7410. Index 2
                    // therefore reads the word at 0x4A7418.
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + 29712);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint num = ctx->GetU32(4);
                    // The word read from the table is a code address. Each known target sets the
                    // return code in register 18.
                    switch (num)
                    {
                        case 1087228:
                            ctx->SetS32(18, 60);
                            break;
                        case 1087236:
                            ctx->SetS32(18, 58);
                            break;
                        case 1087244:
                            ctx->SetS32(18, 62);
                            break;
                        case 1087252:
                            ctx->SetS32(18, 63);
                            break;
                        case 1087260:
                            ctx->SetS32(18, 64);
                            break;
                        case 1087268:
                            ctx->SetS32(18, 61);
                            break;
                        case 1087276:
                            ctx->SetS32(18, 3);
                            break;
                        default:
                            // Any other table word is passed to the dispatcher, and this method
                            // returns at once. The register restore and frame release at the end
                            // are not run on this path.
                            RuntimeDispatcher.JumpIndirect(num, ctx, ram);
                            return;
                    }
                }
                else 
                {
                    ctx->SetS32(18, 3);
                }
                // The table path returns register 18: either the code chosen from the table, or 3
                // when the index is out of range.
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            }
            else 
            {
                // When sub_0010C888 returned zero, sub_0010A930 runs first on the record.
                ctx->SetU64(31, 1087292ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0010A930(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                // Builds the mask 0xFBFF0000 | 0xFFFF = 0xFBFFFFFF. ANDing it into the flag word
                // at offset 1708 clears bit 26 (0x04000000) and keeps all other bits.
                ctx->SetS32(2, -67174400);
                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(5, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, (uint)ctx->GetU32(3));
                // The word at offset 148 of the record is a pointer. The structure examined next
                // sits 924 bytes past it.
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                // A value of -1 in the word at offset 8 of that structure means no entry is
                // selected. In that case register 2 becomes zero, and the bit test below takes the
                // sub_0011F718 path.
                bool flag13 = ctx->GetU64(6) == ctx->GetU64(5);
                ctx->SetS32(2, 208);
                if (!flag13) 
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                    // Indexes an array of 208-byte elements whose base is the word at offset 76.
                    // For index 2, the element starts at base + 416, and the word read is at base
                    // + 472. LO and HI receive the product's low and high 32-bit halves.
                    long num2 = (long)ctx->GetS32(6) * ctx->GetS32(2);
                    ctx->LO = (ulong)(int)num2;
                    ctx->HI = (ulong)(int)(num2 >> 32);
                    ctx->SetS32(2, (int)num2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                }
                else 
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Tests bits 0 and 5 (mask 33) of the selected word. If neither bit is set, the
                // method calls sub_0011F718 and returns the low byte saved in register 18.
                ctx->SetU64(2, ctx->GetU64(2) & 33ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) 
                {
                    ctx->SetU64(31, 1087380ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011F718(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                }
                else 
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
                    // A nonzero byte at offset 1639 leads to the sub_001C0238 path. Zero leads to
                    // the counter-limit path.
                    bool flag14 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    // storeFlags means register 3 holds an updated flag word that must be written
                    // back to offset 1708. bumpCounter means the counter at offset 456, already in
                    // register 2, is incremented and stored before register 18 is returned.
                    bool storeFlags = false;
                    bool bumpCounter = true;
                    if (!flag14) 
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        // sub_001C0238 receives the word at offset 144 and the byte at offset 1639
                        // (copied into register 5 above). It also receives pointers to frame slots
                        // 0 and 4, and the code then reads the word it leaves in slot 0.
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 1087412ul);
                        ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, 5767168);
                        ctx->SetS32(17, ctx->GetS32(2) + 21856);
                        // Register 5 is loaded from the address found in frame slot 0. The fixed
                        // address 0x580000 + 21856 = 0x585560 is the first argument.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(31, 1087436ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0040D9C0(ctx, ram);
                        bool flag15 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, 524288);
                        // A nonzero result from sub_0040D9C0 leads to the reset branch. Zero leads
                        // to the branch that tests flag bit 19 (524288 = 0x80000).
                        if (!flag15) 
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            bool flag16 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            // sub_0040DD78 runs only when bit 19 of the flag word is set. Its
                            // arguments are the same address and looked-up word as before, plus 1.
                            if (!flag16) 
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, 1);
                                ctx->SetU64(31, 1087476ul);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                sub_0040DD78(ctx, ram);
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                            // Sets bit 26 (0x04000000) and clears bit 19 using the mask 0xFFF70000
                            // | 0xFFFF = 0xFFF7FFFF. For example, flags 0x00080001 become
                            // 0x04000001.
                            ctx->SetS32(4, 67108864);
                            ctx->SetS32(2, -589824);
                            // The old byte at offset 1639 is loaded before the byte is cleared,
                            // and it becomes the return value. The counter at offset 456 is reset
                            // to zero, and bumpCounter is turned off so the reset is not
                            // overwritten.
                            ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
                            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, (byte)ctx->GetU32(0));
                            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, (uint)ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 456u, (uint)ctx->GetU32(0));
                            bumpCounter = false;
                        }
                        else 
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                            ctx->SetS32(19, 524288);
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(19));
                            // When bit 19 is already set, the counter is loaded and incremented
                            // below. Otherwise sub_004128A0 is called first, and bit 19 is set in
                            // the flag word, which is then stored at 1708.
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) 
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456u));
                            }
                            else 
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 1087560ul);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                sub_004128A0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(19));
                                storeFlags = true;
                            }
                        }
                    }
                    else 
                    {
                        // Compares the counter at offset 456 with the word at 0x4A0000 + 30968,
                        // minus 1, as signed values. With a limit of 10 and a counter of 8, the
                        // counter goes to 9. Once the counter reaches 9, a new byte is chosen
                        // instead.
                        ctx->SetS32(4, 4849664);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 30968u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                        if (!(ctx->GetU64(3) == ctx->GetU64(0))) 
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456u));
                        }
                        else 
                        {
                            ctx->SetU64(31, 1087608ul);
                            // The low byte of sub_0047DC18's result is divided by 3, and only the
                            // remainder in HI is used. For example, 7 gives remainder 1, and that
                            // remainder is stored at byte 1639.
                            sub_0047DC18(ctx, ram);
                            ctx->SetS32(3, 3);
                            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                            uint num7 = ctx->GetU32(2);
                            uint num8 = ctx->GetU32(3);
                            if (num8 == 0u) 
                            {
                                // LO and HI are filled explicitly when dividing by zero, because
                                // C# integer division by zero would throw. The check after the
                                // division raises break code 7 in that case.
                                ctx->LO = ulong.MaxValue;
                                ctx->HI = (ulong)(int)num7;
                            }
                            else 
                            {
                                ctx->LO = (ulong)(int)(num7 / num8);
                                ctx->HI = (ulong)(int)(num7 % num8);
                            }
                            if (ctx->GetU64(3) == ctx->GetU64(0)) 
                            {
                                RuntimeDispatcher.Break(ctx, ram, 7u);
                            }
                            ctx->SetS32(2, 1);
                            ctx->SetU64(4, ctx->HI);
                            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                            // A remainder of 1 picks code 68. A remainder of 2 picks 69. A
                            // remainder of 0 triggers the checks through sub_001DD550 and
                            // sub_002537D0.
                            bool flag17 = ctx->GetU64(3) == ctx->GetU64(2);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, (byte)ctx->GetU32(4));
                            bool checkFlagByte = false;
                            if (!flag17) 
                            {
                                bool flag18 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (flag18) 
                                {
                                    ctx->SetS32(5, 69);
                                }
                                else 
                                {
                                    ctx->SetU64(31, 1087664ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                                    sub_001DD550(ctx, ram);
                                    // A zero from sub_001DD550 skips the sub_002537D0 checks, and
                                    // byte 1639 decides the code instead.
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) 
                                    {
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
                                        checkFlagByte = true;
                                    }
                                    else 
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                                        ctx->SetU64(31, 1087684ul);
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_002537D0(ctx, ram);
                                        // Reads a signed 16-bit value at offset 4 of the pointer
                                        // returned by sub_002537D0. Any nonzero value picks code
                                        // 68.
                                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                                        bool flag19 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        if (flag19) 
                                        {
                                            ctx->SetS32(5, 68);
                                        }
                                        else 
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                                            // Bit 11 (2048) of the flag word at offset 1708 also
                                            // picks code 68.
                                            ctx->SetU64(2, ctx->GetU64(2) & 2048ul);
                                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) 
                                            {
                                                ctx->SetS32(5, 68);
                                            }
                                            else 
                                            {
                                                // The word at offset 1716 is a pointer. Bit 9 of the
                                                // word it points to is tested, and a set bit picks
                                                // code 68.
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1716u));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(2) >> 9);
                                                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                                                if (ctx->GetU64(2) == ctx->GetU64(0)) 
                                                {
                                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
                                                    checkFlagByte = true;
                                                }
                                                else 
                                                {
                                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                    ctx->SetS32(5, 68);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else 
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(5, 68);
                            }
                            // Reached when none of the code-68 conditions held. Byte 1639 is
                            // reread, giving 67 when it is zero and 69 otherwise.
                            if (checkFlagByte) 
                            {
                                bool flag20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (!flag20) 
                                {
                                    ctx->SetS32(5, 67);
                                }
                                else 
                                {
                                    ctx->SetS32(5, 69);
                                }
                            }
                            // sub_001210E8 is called with the record pointer and the chosen code
                            // (67, 68 or 69). Its result replaces byte 1639 and is passed into the
                            // second sub_001C0238 call.
                            ctx->SetU64(31, 1087776ul);
                            sub_001210E8(ctx, ram);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, (byte)ctx->GetU32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                            // This time sub_001C0238 gets frame slot 8 instead of slot 0, and the
                            // later loads read slot 8. Since the frame is 16-byte aligned, OR-ing
                            // the stack pointer with 8 or 4 equals adding that offset.
                            ctx->SetU64(6, ctx->GetU64(29) | 8ul);
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
                            ctx->SetU64(31, 1087800ul);
                            ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                            sub_001C0238(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            ctx->SetS32(2, 5767168);
                            ctx->SetS32(17, ctx->GetS32(2) + 21856);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetU64(31, 1087824ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0040D9C0(ctx, ram);
                            // Unlike the first sub_0040D9C0 check, a nonzero result here only
                            // loads the counter for the increment. A zero result calls
                            // sub_004128A0 and then sets bit 19.
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) 
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456u));
                            }
                            else 
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 1087848ul);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                sub_004128A0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                                ctx->SetS32(2, 524288);
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                                storeFlags = true;
                            }
                        }
                    }
                    if (storeFlags) 
                    {
                        // The flag word must be written before the counter is reloaded. Register 3
                        // then holds the flags from sub_004128A0's path, and register 2 is free
                        // for the counter.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, (uint)ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456u));
                    }
                    if (bumpCounter) 
                    {
                        // The counter grows by one on every path except the reset branch. For
                        // example, a stored 4 becomes 5, and the method still returns the low byte
                        // saved in register 18.
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 456u, (uint)ctx->GetU32(2));
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                }
            }
            // Restores the saved registers from the same frame offsets used at entry and releases
            // the 96 bytes. Control then returns to the address in register 31 through the
            // dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
