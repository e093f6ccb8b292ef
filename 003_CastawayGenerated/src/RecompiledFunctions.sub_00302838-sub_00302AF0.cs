/*
 * Two routines work on emulated registers held in ctx and on memory in ram; each first lets
 * RuntimeDispatcher.CheckEntry take over and ends by passing the return address in register 31 to
 * OnReturn. sub_00302AF0 converts a run of 16-bit code units into UTF-8 bytes. sub_00302838 takes
 * a structure pointer in register 4 and a mode in register 5. For modes 1 and -1 it only calls
 * sub_00302478. Otherwise it looks up an object by an index stored in the structure, calls methods
 * through per-object function tables, and sends batches of three 80-byte records built in its
 * stack frame. Register 29 is the stack pointer, and saved registers are reloaded on every exit
 * path.
 */
using Castaway.Core;
#pragma warning disable CS8500
#pragma warning disable CS8602
#pragma warning disable CS0169
#pragma warning disable CS0649
#pragma warning disable CS8600
#pragma warning disable CS8625
#pragma warning disable CS0219
#pragma warning disable CS0168
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 18 keeps the structure pointer. Its words at offsets 4, 8, 12 and 84 serve as
        /// the batch count, the float source pointer, the argument to sub_00302260 and the table
        /// index.
        /// </summary>
        public static void sub_00302838(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00302838, ctx, ram)) return;
            // The 416-byte frame holds data from sub_00302260 in bytes 0-15, three 80-byte records
            // in bytes 16-255, and saved registers in bytes 256-415.
            ctx->SetS32(29, ctx->GetS32(29) + -416);
            ctx->SetS32(2, 1);
            // Vector registers 16-23, register 31 and FPU register 20 are saved here because the
            // body overwrites them; every exit reloads them from the same offsets before popping
            // the frame.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(16));
            // Register 0 reads as zero, so adding it is a plain copy; register 18 keeps the
            // pointer while register 4 is reused for call arguments.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31));
            bool var_bool = ctx->GetU64(5) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 400, ctx->GetFpuBits(20));
            if (!var_bool)
            {
                ctx->SetS32(2, -1);
                if (!(ctx->GetU64(5) == ctx->GetU64(2)))
                {
                    // Any other mode reads an index from offset 84 of the structure; L_003029EC
                    // scales it by 4 to pick a word in a pointer table.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
                    goto L_003029EC;
                }
            }
            // Register 31 gets the resume address before each call, the same register OnReturn
            // reads at every exit.
            ctx->SetU64(31, 3156100ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00302478(ctx, ram);
            int cnd_temp_00 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
            if (cnd_temp_00 != 0) goto L_00302A14;
        L_003029EC:
            ctx->SetS32(3, 5373952);
            ctx->SetS32(3, ctx->GetS32(3) + 25040);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // A zero table entry skips all work and goes straight to the register restore.
            bool jal_condbool_00 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(16, 5373952);
            if (!jal_condbool_00)
            {
                ctx->SetS32(5, 5308416);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 23624));
                ctx->SetS32(5, ctx->GetS32(5) + 6736);
                ctx->SetS32(6, 1);
                ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                // Every indirect call follows one pattern. The word at offset 96 of an object
                // points to a table. At slot offset N that table holds a signed 16-bit adjustment,
                // added to the object pointer to form register 4, and at N+4 it holds the address
                // called through CallIndirect. Here slot 240 of the object at offset 23624 from
                // the register 16 base is called.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96));
                ctx->SetS32(1, 1106247680);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244));
                uint jal_target_01 = ctx->GetU32(3);
                ctx->SetU64(31, 3156184ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jal_target_01, ctx, ram);
                // The table entry object is called through slot 16 of its own table, with the
                // object at offset 23624 in register 5 and zero in register 6.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 23624));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                uint jal_target_02 = ctx->GetU32(3);
                ctx->SetU64(31, 3156216ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jal_target_02, ctx, ram);
                ctx->SetS32(2, 4849664);
                // The offset wraps modulo 2^32, so this reads a word just below the loaded base; a
                // non-zero value gives the slot-488 call 2 in register 6, and zero gives it 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944540u));
                bool beq_condbool_00 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624));
                if (!beq_condbool_00)
                {
                    ctx->SetS32(5, 1);
                    ctx->SetS32(6, 2);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492));
                    uint jal_target_03 = ctx->GetU32(3);
                    ctx->SetU64(31, 3156264ul);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jal_target_03, ctx, ram);
                    int cnd_temp_01 = 1;
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624));
                    if (cnd_temp_01 != 0) goto L_00302BA4;
                }
                ctx->SetS32(5, 1);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492));
                uint jal_target_04 = ctx->GetU32(3);
                ctx->SetU64(31, 3156304ul);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jal_target_04, ctx, ram);
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624));
            // Both branches reach here with register 9 holding the object at offset 23624, then
            // call its slot 472 with arguments 0, 2, 0, 0.
            L_00302BA4:
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 2);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 96));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476));
                uint jal_target_05 = ctx->GetU32(3);
                ctx->SetU64(31, 3156344ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jal_target_05, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                ctx->SetU64(31, 3156356ul);
                // sub_00302260 gets the frame start in register 4 and the structure word at offset
                // 12 in register 5; the four words it leaves at the frame start are copied into
                // offsets 48-60 of every record.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00302260(ctx, ram);
                ctx->SetS32(3, -1);
                ctx->SetS32(2, 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
            // The test runs before the decrement, so starting at 1 the loop makes three passes (1,
            // 0, -1) and leaves register 2 at -2 without touching memory.
            L_00302BE8:
                var_bool = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                if (var_bool) goto L_00302BE8;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // The word at offset 4 is the number of batches; a count of zero or less skips
                // record output and goes to the final slot-472 call.
                bool blez_condbool_00 = ctx->GetS64(3) <= 0L;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                if (!blez_condbool_00)
                {
                    ctx->SetS32(2, 4849664);
                    // Register 18 now points 88 bytes into the structure, at a float array indexed
                    // through the pair table in register 23; registers 19 and 21 bound the record
                    // buffer at frame offsets 16 and 256.
                    ctx->SetS32(18, ctx->GetS32(18) + 88);
                    ctx->SetS32(23, ctx->GetS32(2) + -22736);
                    ctx->SetS32(19, ctx->GetS32(29) + 16);
                    ctx->SetS32(21, ctx->GetS32(29) + 256);
                    ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                L_00302C64:
                    ctx->SetS32(20, ctx->GetS32(3) + -1);
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(23));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                L_00302C80:
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(17, ctx->GetS32(17) + 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetU32(3));
                    // Records are 80 bytes and the loop stops at frame offset 256, so (256-16)/80
                    // gives 3 records per batch, using six floats from register 16 and six
                    // pair-table entries.
                    ctx->SetS32(4, ctx->GetS32(4) + 80);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(21) ? 1 : 0));
                    var_bool = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (var_bool) goto L_00302C80;
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624));
                    // Register 17 advances by 2 per record, so by 6 per batch; when it reaches 12
                    // after two batches it wraps to 0, and the pair table repeats.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 12L ? 1 : 0));
                    if (ctx->GetU64(2) == 0ul)
                    {
                        ctx->SetU64(17, ctx->GetU64(0));
                    }
                    // Passes the three-record buffer to slot 24 of the object at offset 23624,
                    // with the count 3 in register 6.
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96));
                    ctx->SetS32(6, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                    uint jal_target_06 = ctx->GetU32(3);
                    ctx->SetU64(31, 3156612ul);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jal_target_06, ctx, ram);
                    // Repeats while the saved remaining count is positive, recomputing register 2
                    // from the possibly wrapped pair index.
                    ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                    bool bgtz_condbool_00 = ctx->GetS64(3) > 0L;
                    ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                    if (bgtz_condbool_00) goto L_00302C64;
                }
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 2);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 96));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476));
                uint jal_target_07 = ctx->GetU32(3);
                ctx->SetU64(31, 3156664ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jal_target_07, ctx, ram);
                ctx->SetS32(2, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944440u, ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        L_00302A14:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400));
            ctx->SetS32(29, ctx->GetS32(29) + 416);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Converts 16-bit code units at register 4 into UTF-8 bytes written from register 6
        /// onward. Register 5 gives the unit count; -1 means measure up to a zero unit and include
        /// that unit.
        /// </summary>
        public static void sub_00302AF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00302AF0, ctx, ram)) return;
            ctx->SetS32(2, -1);
            bool var_bool;
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                var_bool = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (var_bool)
                {
                L_00302B74:
                    ctx->SetS32(3, ctx->GetS32(3) + 2);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    var_bool = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    if (var_bool) goto L_00302B74;
                }
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
            // A count of zero or less, other than -1, writes nothing.
            if (ctx->GetS64(5) > 0L)
            {
            L_00302B98:
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(7, ctx->GetU64(3) & 65535ul);
                ctx->SetU64(2, (ulong)(ctx->GetU64(7) < 128ul ? 1 : 0));
                var_bool = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetU64(7) < 2048ul ? 1 : 0));
                if (var_bool)
                {
                    int cnd_temp_00 = 1;
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    if (cnd_temp_00 != 0) goto L_00302BD0;
                }
                // Units below 2048 take two bytes, 0xC0 with bits 6-10 and then 0x80 with bits
                // 0-5; 0x00E9 becomes C3 A9.
                var_bool = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(3) & 1984ul);
                if (var_bool)
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 6));
                    int cnd_temp_01 = 1;
                    ctx->SetU64(2, ctx->GetU64(2) | 192ul);
                    if (cnd_temp_01 != 0) goto L_00302BBC;
                }
                // Larger units take three bytes: 0xE0 with bits 12-15, 0x80 with bits 6-11, then
                // the shared tail; 0x20AC becomes E2 82 AC.
                ctx->SetU64(2, ctx->GetU64(3) & 61440ul);
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 12));
                ctx->SetU64(2, ctx->GetU64(2) | 224ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(2, ctx->GetU64(2) & 4032ul);
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 6));
                ctx->SetU64(2, ctx->GetU64(2) | 128ul);
            L_00302BBC:
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                // The shared tail re-reads only the low byte, because its low six bits are all the
                // last byte needs.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(2, ctx->GetU64(2) & 63ul);
                ctx->SetU64(2, ctx->GetU64(2) | 128ul);
            L_00302BD0:
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                // Register 4 moves two bytes per unit, and register 6 ends one past the last byte
                // written.
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                var_bool = ctx->GetU64(5) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 2);
                if (var_bool) goto L_00302B98;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
