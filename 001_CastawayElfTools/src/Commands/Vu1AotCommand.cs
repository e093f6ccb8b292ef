using System.Buffers.Binary;
using System.Text;
using Castaway.ElfTools.Elf;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// VU1 micro-memory AOT extractor. Reads the VIF MPG uploads stored in the
/// ELF's .vutext section, merges contiguous uploads into regions and emits
/// Vu1AotPrograms.g.cs: per-region identity constants (head/mid quadwords
/// and CRC), dirty-range and loaded-region mask helpers, compiled entry
/// methods and subroutines, and a TryExecute dispatcher keyed by start
/// address and loaded-region mask.
///
/// Regions starting at or above byte 0x15E0 are overlays; each overlay is
/// compiled in its own image on top of the base regions.
/// </summary>
public static class Vu1AotCommand
{
    internal sealed class VuRegion
    {
        public string Name { get; init; } = "";
        public int BitIndex { get; init; }
        public int StartByteAddr { get; init; }
        public byte[] Bytes { get; init; } = Array.Empty<byte>();
        public int EndByteAddr => StartByteAddr + Bytes.Length;
        public int StartSlot => StartByteAddr >> 3;
        public int SlotCount => Bytes.Length >> 3;
        public uint Crc32 { get; init; }
        public bool IsOverlay => StartByteAddr >= 0x15E0;
    }

    private static readonly int[] KnownEntryByteAddrs =
    [
        0x0008, 0x0010, 0x0108, 0x0298, 0x03C0, 0x0438, 0x04C8,
        0x04F8, 0x0548, 0x0598, 0x05E8, 0x06B0, 0x0728, 0x07A8,
        0x07F0, 0x0878, 0x0898, 0x0D20, 0x15E0, 0x15E8, 0x16F8,
        0x1820, 0x1CE8, 0x2410, 0x2650, 0x29A8, 0x2C88, 0x2E20,
        0x3288, 0x33B0,
    ];

    private sealed class VuImageSpec
    {
        public string Name { get; init; } = "";
        public int? OverlayIndex { get; init; }
        public byte[] MicroMem { get; init; } = new byte[16384];
        public int[] SlotOwnerBit { get; init; } = new int[2048];
        public DecodedSlot[] Slots { get; init; } = new DecodedSlot[2048];
        public List<int> CandidateEntrySlots { get; init; } = new();
    }

    private sealed class SubInfo
    {
        public string MethodName { get; init; } = "";
        public int StartSlot { get; init; }
        public int LinkReg { get; init; }
        public bool UsesFlags { get; init; }
        public uint RegionMask { get; init; }
        public List<int> Nodes { get; init; } = new();
    }

    private sealed class EntryInfo
    {
        public ushort StartByteAddr { get; init; }
        public uint RegionMask { get; init; }
        public int? OverlayIndex { get; init; }
        public string MethodName { get; init; } = "";
    }

    private enum BranchOp : byte
    {
        None = 0,
        B = 1,
        Bal = 2,
        Jr = 3,
        Jalr = 4,
        Ibeq = 5,
        Ibne = 6,
        Ibltz = 7,
        Ibgtz = 8,
        Iblez = 9,
        Ibgez = 10,
    }

    private enum LowerOp : byte
    {
        Nop = 0,
        Lq = 1,
        Sq = 2,
        Ilw = 3,
        Isw = 4,
        Iaddiu = 5,
        Isubiu = 6,
        Fceq = 7,
        Fcset = 8,
        Fcand = 9,
        Fcor = 10,
        Fsset = 11,
        Fsand = 12,
        Fsor = 13,
        Fmeq = 14,
        Fmand = 15,
        Fmor = 16,
        Fcget = 17,
        Iadd = 18,
        Isub = 19,
        Iaddi = 20,
        Iand = 21,
        Ior = 22,
        Move = 23,
        Mr32 = 24,
        Lqi = 25,
        Sqi = 26,
        Lqd = 27,
        Sqd = 28,
        Div = 29,
        Sqrt = 30,
        Rsqrt = 31,
        WaitQ = 32,
        Mtir = 33,
        Mfir = 34,
        Ilwr = 35,
        Iswr = 36,
        Rnext = 37,
        Rget = 38,
        Rinit = 39,
        Rxor = 40,
        Mfp = 41,
        Xtop = 42,
        Xitop = 43,
        Xgkick = 44,
        Esadd = 45,
        Ersadd = 46,
        Eleng = 47,
        Erleng = 48,
        Eatanxy = 49,
        Eatanxz = 50,
        Esum = 51,
        Ercpr = 52,
        Esqrt = 53,
        Ersqrt = 54,
        WaitP = 55,
        Esin = 56,
        Eatan = 57,
        Eexp = 58,
    }

    private enum UpperOp : byte
    {
        Nop = 0,
        AddBc = 1,
        SubBc = 2,
        MaddBc = 3,
        MsubBc = 4,
        MaxBc = 5,
        MinBc = 6,
        MulBc = 7,
        MulQ = 8,
        MaxI = 9,
        MulI = 10,
        MinI = 11,
        AddQ = 12,
        MaddQ = 13,
        AddI = 14,
        MaddI = 15,
        SubQ = 16,
        MsubQ = 17,
        SubI = 18,
        MsubI = 19,
        Add = 20,
        Madd = 21,
        Mul = 22,
        Max = 23,
        Sub = 24,
        Msub = 25,
        Opmsub = 26,
        Min = 27,
        AddABc = 28,
        SubABc = 29,
        MaddABc = 30,
        MsubABc = 31,
        MulABc = 32,
        Itof0 = 33,
        Itof4 = 34,
        Itof12 = 35,
        Itof15 = 36,
        Ftoi0 = 37,
        Ftoi4 = 38,
        Ftoi12 = 39,
        Ftoi15 = 40,
        MulAq = 41,
        Abs = 42,
        MulAi = 43,
        Clip = 44,
        AddAq = 45,
        MaddAq = 46,
        AddAi = 47,
        MaddAi = 48,
        SubAq = 49,
        MsubAq = 50,
        SubAi = 51,
        MsubAi = 52,
        AddA = 53,
        MaddA = 54,
        MulA = 55,
        SubA = 56,
        MsubA = 57,
        Opmula = 58,
        Unknown = 59,
    }

    private struct DecodedSlot
    {
        public UpperOp UpperOp;
        public LowerOp LowerOp;
        public BranchOp BranchOp;
        public byte Fd;
        public byte Fs;
        public byte Ft;
        public byte Dest;
        public byte Bc;
        public byte It;
        public byte Is;
        public byte Id;
        public byte LowerDest;
        public byte Fsf;
        public byte Ftf;
        public short Imm11;
        public ushort Uimm15;
        public ushort BranchTargetSlot;
        public uint Imm24;
        public uint LoiBits;
        public bool IsImm;
        public bool IsE;
        public bool Valid;
    }

    public static int Run(string[] args)
    {
        string? elfPath = null;
        string outPath = Path.GetFullPath(Path.Combine("src", "Castaway.GsRenderer", "Vu1", "Vu1AotPrograms.g.cs"));

        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--elf" && i + 1 < args.Length)
                elfPath = args[++i];
            else if ((args[i] == "--out" || args[i] == "-o") && i + 1 < args.Length)
                outPath = Path.GetFullPath(args[++i]);
        }

        var reader = new Ps2ElfReader(Ps2ElfReader.FindDefaultElfPath(elfPath));
        var vutext = reader.FindSection(".vutext") ?? throw new InvalidOperationException(".vutext section not found in ELF.");

        // Extract contiguous regions from .vutext
        var regions = ExtractContiguousRegions(reader, vutext);
        if (regions.Count == 0)
            throw new InvalidOperationException("No VU1 MPG regions found in .vutext.");

        var baseRegions = regions.Where(r => !r.IsOverlay).ToList();
        var overlayRegions = regions.Where(r => r.IsOverlay).ToList();

        Console.WriteLine($"[VU1 AOT] Extracted {regions.Count} contiguous regions from .vutext:");
        foreach (var r in regions)
            Console.WriteLine($"  [{r.BitIndex}] {r.Name,-6} [0x{r.StartByteAddr:X4}..0x{r.EndByteAddr:X4}) {r.SlotCount,4} slots CRC=0x{r.Crc32:X8}");

        var sb = new StringBuilder(131072);
        sb.AppendLine("// <auto-generated>");
        sb.AppendLine("// Generated by Tools/Castaway.ElfTools aot-vu1 from SLUS_216.64 .vutext.");
        sb.AppendLine("// Do NOT edit manually; re-run `Castaway.ElfTools aot-vu1` to regenerate.");
        sb.AppendLine("// </auto-generated>");
        sb.AppendLine("#nullable enable");
        sb.AppendLine();
        sb.AppendLine("using System.Runtime.CompilerServices;");
        sb.AppendLine("using System.Runtime.InteropServices;");
        sb.AppendLine("using System.Runtime.Intrinsics;");
        sb.AppendLine("using Castaway.Core;");
        sb.AppendLine();
        sb.AppendLine("namespace Castaway.GsRenderer.Vu1;");
        sb.AppendLine();
        sb.AppendLine("internal static class Vu1AotPrograms");
        sb.AppendLine("{");

        // Emit region constants
        foreach (var r in regions)
        {
            int midOffset = r.Bytes.Length >= 72 ? 64 : 8;
            ulong headQ0 = BinaryPrimitives.ReadUInt64LittleEndian(r.Bytes.AsSpan(0, 8));
            ulong midQ0 = BinaryPrimitives.ReadUInt64LittleEndian(r.Bytes.AsSpan(midOffset, 8));

            sb.AppendLine($"    public const int {r.Name}StartByte = 0x{r.StartByteAddr:X4};");
            sb.AppendLine($"    public const int {r.Name}ByteLength = {r.Bytes.Length};");
            sb.AppendLine($"    public const uint {r.Name}Crc32 = 0x{r.Crc32:X8}u;");
            sb.AppendLine($"    public const int {r.Name}MidOffset = {midOffset};");
            sb.AppendLine($"    public const ulong {r.Name}HeadQ0 = 0x{headQ0:X16}ul;");
            sb.AppendLine($"    public const ulong {r.Name}MidQ0 = 0x{midQ0:X16}ul;");
        }
        sb.AppendLine();

        // GetDirtyRegionMaskForRange
        sb.AppendLine("    [MethodImpl(MethodImplOptions.AggressiveInlining)]");
        sb.AppendLine("    public static uint GetDirtyRegionMaskForRange(int startByte, int length)");
        sb.AppendLine("    {");
        sb.AppendLine("        if (length <= 0) return 0u;");
        sb.AppendLine("        if (length >= 0x4000) return 0x3Fu;");
        sb.AppendLine("        int s0 = startByte & 0x3FFF;");
        sb.AppendLine("        int e0 = s0 + length;");
        sb.AppendLine("        int s1 = 0, e1 = 0;");
        sb.AppendLine("        if (e0 > 0x4000)");
        sb.AppendLine("        {");
        sb.AppendLine("            s1 = 0;");
        sb.AppendLine("            e1 = e0 - 0x4000;");
        sb.AppendLine("            e0 = 0x4000;");
        sb.AppendLine("        }");
        sb.AppendLine("        uint dirty = 0u;");
        foreach (var r in regions)
        {
            sb.AppendLine($"        if ((s0 < {r.Name}StartByte + {r.Name}ByteLength && e0 > {r.Name}StartByte) || (e1 > {r.Name}StartByte && s1 < {r.Name}StartByte + {r.Name}ByteLength)) dirty |= {1u << r.BitIndex}u;");
        }
        sb.AppendLine("        return dirty;");
        sb.AppendLine("    }");
        sb.AppendLine();

        // IdentifyLoadedRegions convenience
        sb.AppendLine("    public static uint IdentifyLoadedRegions(byte[] microMem)");
        sb.AppendLine("        => IdentifyLoadedRegions(microMem, 0u, 0xFFFFFFFFu);");
        sb.AppendLine();

        // IdentifyLoadedRegions
        sb.AppendLine("    public static uint IdentifyLoadedRegions(byte[] microMem, uint currentMask, uint dirtyRegionMask)");
        sb.AppendLine("    {");
        sb.AppendLine("        ref byte mm = ref MemoryMarshal.GetArrayDataReference(microMem);");
        sb.AppendLine("        uint mask = currentMask;");
        foreach (var r in regions)
        {
            uint bit = 1u << r.BitIndex;
            sb.AppendLine($"        if ((dirtyRegionMask & 0x{bit:X}u) != 0)");
            sb.AppendLine("        {");
            sb.AppendLine($"            mask &= ~0x{bit:X}u;");
            sb.AppendLine($"            if (Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref mm, {r.Name}StartByte)) == {r.Name}HeadQ0");
            sb.AppendLine($"                && Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref mm, {r.Name}StartByte + {r.Name}MidOffset)) == {r.Name}MidQ0");
            sb.AppendLine($"                && Vu1Crc32.Compute(microMem.AsSpan({r.Name}StartByte, {r.Name}ByteLength)) == {r.Name}Crc32)");
            sb.AppendLine($"                mask |= 0x{bit:X}u;");
            sb.AppendLine("        }");
        }
        sb.AppendLine("        return mask;");
        sb.AppendLine("    }");
        sb.AppendLine();

        // Emit per-image entry methods and subroutines
        var allEntries = new List<EntryInfo>();
        var emittedSubs = new Dictionary<string, SubInfo>();
        var seenBaseEntries = new HashSet<int>();

        // --- Pass BASE: all base regions in one image ---
        var baseImg = BuildImage("Base", null, baseRegions, null);
        EmitEntriesForImage(baseImg, regions, emittedSubs, allEntries, seenBaseEntries, true, sb);

        // --- Pass OVERLAYS: each overlay region mapped on top of the base
        //     regions; only entries that touch an overlay are kept. ---
        for (int loi = 0; loi < overlayRegions.Count; loi++)
        {
            var orReg = overlayRegions[loi];
            int overlayIdx = loi + 1;
            var ovlImg = BuildImage(orReg.Name, overlayIdx, baseRegions, orReg);
            EmitEntriesForImage(ovlImg, regions, emittedSubs, allEntries, seenBaseEntries, false, sb);
        }

        // --- TryExecute dispatcher ---
        sb.AppendLine("    [MethodImpl(MethodImplOptions.AggressiveInlining)]");
        sb.AppendLine("    public static bool TryExecute(Vu1State vu, ushort startByteAddr, uint regionMask)");
        sb.AppendLine("    {");
        sb.AppendLine("        switch (startByteAddr)");
        sb.AppendLine("        {");

        var grouped = allEntries.GroupBy(e => e.StartByteAddr).OrderBy(g => g.Key);
        foreach (var group in grouped)
        {
            sb.AppendLine($"            case 0x{group.Key:X4}:");
            foreach (var ent in group)
            {
                sb.AppendLine($"                if ((regionMask & 0x{ent.RegionMask:X}u) == 0x{ent.RegionMask:X}u) {{ {ent.MethodName}(vu); return true; }}");
            }
            sb.AppendLine("                return false;");
        }
        sb.AppendLine("            default:");
        sb.AppendLine("                return false;");
        sb.AppendLine("        }");
        sb.AppendLine("    }");
        sb.AppendLine("}");

        Directory.CreateDirectory(Path.GetDirectoryName(outPath)!);
        string finalText = Vu1AotRegisterLocals.Promote(sb.ToString());
        finalText = Vu1AotInlineArithmetic.Expand(finalText);
        finalText = Vu1AotExtrema.Expand(finalText);
        File.WriteAllText(outPath, finalText, new UTF8Encoding(false));
        Console.WriteLine($"[VU1 AOT] Emitted {allEntries.Count} entry methods and {emittedSubs.Count} subroutines -> {outPath}");
        return 0;
    }

    internal static List<VuRegion> ExtractContiguousRegions(Ps2ElfReader reader, ElfSection vutext)
    {
        var raw = reader.GetRawBytes();
        int s = (int)vutext.FileOffset;
        int e = Math.Min(raw.Length, s + (int)vutext.Size) - 8;

        // Scan for VIF MPG commands (load address in the low 16 bits,
        // instruction count in bits 16-23, 0 meaning 256)
        var foundStarts = new List<(int byteAddr, byte[] bytes)>();
        for (int i = s; i <= e; i += 4)
        {
            uint w = BinaryPrimitives.ReadUInt32LittleEndian(raw.AsSpan(i, 4));
            byte upper = (byte)(w >> 24);
            byte it = (byte)(w >> 16);
            ushort loadAddr = (ushort)(w & 0xFFFFu);

            if ((upper & 0x7F) == 74 && loadAddr < 2048)
            {
                int qwCount = it != 0 ? it : 256;
                int byteCount = qwCount * 8;
                if (i + 4 + byteCount <= s + (int)vutext.Size)
                {
                    foundStarts.Add((loadAddr * 8, raw.AsSpan(i + 4, byteCount).ToArray()));
                    i += 4 + byteCount - 4;
                }
            }
        }

        // Merge contiguous found starts into super-regions
        var merged = new List<(int startByte, List<byte> bytes)>();
        foreach (var (start, data) in foundStarts)
        {
            if (merged.Count > 0 && merged[^1].startByte + merged[^1].bytes.Count == start)
                merged[^1].bytes.AddRange(data);
            else
                merged.Add((start, new List<byte>(data)));
        }

        // Assign names and bit indices (base first, then overlays in order)
        var regions = new List<VuRegion>();
        int baseIdx = 0, ovlIdx = 1;
        for (int i = 0; i < merged.Count; i++)
        {
            var (startByte, bytes) = merged[i];
            var arrayBytes = bytes.ToArray();
            string name;
            if (startByte >= 0x15E0)
                name = $"Ovl{ovlIdx++}";
            else
                name = $"Base{baseIdx++}";

            regions.Add(new VuRegion
            {
                Name = name,
                BitIndex = i,
                StartByteAddr = startByte,
                Bytes = arrayBytes,
                Crc32 = Crc32.Compute(arrayBytes),
            });
        }

        return regions;
    }

    private static VuImageSpec BuildImage(string name, int? overlayIdx, List<VuRegion> baseRegions, VuRegion? extraOverlay)
    {
        var img = new VuImageSpec { Name = name, OverlayIndex = overlayIdx };

        // Rebuild micro-memory with the base regions and the specific overlay
        void MapRegion(VuRegion reg)
        {
            Buffer.BlockCopy(reg.Bytes, 0, img.MicroMem, reg.StartByteAddr, reg.Bytes.Length);
            for (int s = reg.StartSlot; s < reg.StartSlot + reg.SlotCount; s++)
                img.SlotOwnerBit[s] = reg.BitIndex;
        }

        Array.Fill(img.SlotOwnerBit, -1);

        foreach (var br in baseRegions) MapRegion(br);
        if (extraOverlay != null) MapRegion(extraOverlay);

        for (int i = 0; i < 2048; i++)
            img.Slots[i] = DecodeSlot(img.MicroMem, i);

        // Candidate entry detection
        var candidateSet = new SortedSet<int>();
        var activeRegions = extraOverlay == null ? baseRegions : new List<VuRegion> { extraOverlay };

        static bool IsClearIbitClone(in DecodedSlot s) =>
            s.UpperOp == UpperOp.AddBc
            && s.Fd == 0
            && s.Fs == 0
            && s.Ft == 0;

        foreach (var reg in activeRegions)
        {
            int start = reg.StartSlot;
            int end = start + reg.SlotCount;

            candidateSet.Add(start);
            if (start + 1 < end)
                candidateSet.Add(start + 1);

            // An E-bit at the region start makes the slot after its delay
            // slot an entry as well.
            if (start + 2 < end && img.Slots[start].IsE)
                candidateSet.Add(start + 2);

            for (int i = start; i < end; i++)
            {
                ref var s = ref img.Slots[i];
                if ((s.IsE || s.BranchOp is BranchOp.B or BranchOp.Jr) && (i + 2 < end))
                    candidateSet.Add(i + 2);

                bool readsVifTop = s.LowerOp is LowerOp.Xtop || s.LowerOp is LowerOp.Xitop;
                if (readsVifTop && i > start)
                {
                    bool prevPureIbit = img.Slots[i - 1].IsE
                                        || IsClearIbitClone(img.Slots[i - 1]);
                    if (prevPureIbit)
                        candidateSet.Add(i);
                }
            }
        }

        // Known entry addresses are candidates in the layout they belong to.
        foreach (var rawByte in KnownEntryByteAddrs)
        {
            int slot = (rawByte >> 3) & 0x7FF;
            if (slot >= 0 && slot < 2048 && img.SlotOwnerBit[slot] >= 0)
            {
                bool isOverlayEntry = rawByte >= 0x15E0;
                if ((extraOverlay != null && isOverlayEntry) || (extraOverlay == null && !isOverlayEntry))
                {
                    candidateSet.Add(slot);
                }
            }
        }

        img.CandidateEntrySlots.AddRange(candidateSet);
        return img;
    }

    private static void EmitEntriesForImage(
        VuImageSpec img,
        List<VuRegion> allRegions,
        Dictionary<string, SubInfo> emittedSubs,
        List<EntryInfo> allEntries,
        HashSet<int> seenBaseEntries,
        bool baseOnly,
        StringBuilder sb)
    {
        // 1. Collect BAL targets to determine well-formed subroutines
        var balCallers = new Dictionary<int, HashSet<int>>();
        foreach (int startSlot in img.CandidateEntrySlots)
        {
            CollectBalTargets(img, startSlot, balCallers);
        }

        // Analyze subroutines ending in valid Jr rN
        var cleanSubs = new Dictionary<int, SubInfo>();
        foreach (var (target, regs) in balCallers)
        {
            if (regs.Count == 1)
            {
                int linkReg = regs.First();
                if (linkReg != 0 && TryAnalyzeCleanSubroutine(img, target, linkReg, out var nodes, out uint mask, out bool usesFlags, out bool allValid))
                {
                    if (allValid)
                    {
                        int srcRegionBit = img.SlotOwnerBit[target];
                        string srcStem = (srcRegionBit >= 0) ? allRegions[srcRegionBit].Name : img.Name;
                        string methodName = $"Sub_{srcStem}_{(target * 8):X4}";
                        var sub = new SubInfo
                        {
                            MethodName = methodName,
                            StartSlot = target,
                            LinkReg = linkReg,
                            UsesFlags = usesFlags,
                            RegionMask = mask,
                            Nodes = nodes
                        };
                        cleanSubs[target] = sub;

                        if (!emittedSubs.ContainsKey(methodName))
                        {
                            emittedSubs[methodName] = sub;
                            EmitSubroutineMethod(img, sub, sb);
                        }
                    }
                }
            }
        }

        // 2. Emit entries
        foreach (var startSlot in img.CandidateEntrySlots)
        {
            if (baseOnly && !seenBaseEntries.Add(startSlot))
                continue;

            var nodes = new List<int>();
            var jrTargets = new Dictionary<int, SortedSet<int>>();
            uint regionMask = 0u;
            bool usesFlags = false;
            bool allValid = true;
            string failReason = "";

            bool traced = TryTraceEntry(
                img, startSlot, cleanSubs, out nodes, out jrTargets, out regionMask, out usesFlags, out allValid, out failReason);

            if (!traced)
            {
                if (KnownEntryByteAddrs.Contains(startSlot * 8))
                    Console.WriteLine($"  [SKIP KNOWN] {img.Name} 0x{startSlot * 8:X4}: {failReason}");
                continue;
            }

            if (!allValid || nodes.Count == 0 || regionMask == 0)
            {
                if (KnownEntryByteAddrs.Contains(startSlot * 8))
                    Console.WriteLine($"  [SKIP KNOWN] {img.Name} 0x{startSlot * 8:X4}: allValid={allValid} nodes={nodes.Count} mask=0x{regionMask:X}");
                continue;
            }

            if (!KnownEntryByteAddrs.Contains(startSlot * 8) && nodes.Count == 1 && img.Slots[startSlot].UpperOp == UpperOp.Nop && img.Slots[startSlot].LowerOp == LowerOp.Nop && img.Slots[startSlot].BranchOp == BranchOp.None && !img.Slots[startSlot].IsE)
                continue;

            if (!baseOnly)
            {
                bool touchesOverlay = ((regionMask & allRegions.Where(r => r.IsOverlay).Aggregate(0u, (a, r) => a | (1u << r.BitIndex))) != 0);
                if (!touchesOverlay) continue;
            }

            string methodName = $"Exec_{img.Name}_{(startSlot * 8):X4}";
            allEntries.Add(new EntryInfo
            {
                StartByteAddr = (ushort)(startSlot * 8),
                RegionMask = regionMask,
                OverlayIndex = img.OverlayIndex,
                MethodName = methodName,
            });

            EmitEntryMethod(img, startSlot, methodName, nodes, cleanSubs, jrTargets, usesFlags, sb);
        }
    }

    private static void CollectBalTargets(VuImageSpec img, int startSlot, Dictionary<int, HashSet<int>> balCallers)
    {
        var visited = new bool[2048];
        var stack = new Stack<int>();
        visited[startSlot] = true;
        stack.Push(startSlot);

        while (stack.Count > 0)
        {
            int slot = stack.Pop();
            if (img.SlotOwnerBit[slot] < 0) continue;
            ref var s = ref img.Slots[slot];
            if (!s.Valid || s.IsE) continue;

            if (s.BranchOp != BranchOp.None)
            {
                int eSlot = (slot + 1) & 2047;
                if (!img.Slots[eSlot].IsE)
                {
                    if (s.BranchOp == BranchOp.Bal)
                    {
                        if (!balCallers.TryGetValue(s.BranchTargetSlot, out var set))
                            balCallers[s.BranchTargetSlot] = set = new HashSet<int>();
                        set.Add(s.It & 0xF);
                    }
                    else if (s.BranchOp is not (BranchOp.Jr or BranchOp.Jalr))
                    {
                        int tslot = s.BranchTargetSlot & 2047;
                        if (!visited[tslot])
                        {
                            visited[tslot] = true;
                            stack.Push(tslot);
                        }
                    }

                    if (s.BranchOp is not (BranchOp.B or BranchOp.Jr))
                    {
                        int nslot = (slot + 2) & 2047;
                        if (!visited[nslot])
                        {
                            visited[nslot] = true;
                            stack.Push(nslot);
                        }
                    }
                }
            }
            else
            {
                int nextSlot = (slot + 1) & 2047;
                if (!visited[nextSlot])
                {
                    visited[nextSlot] = true;
                    stack.Push(nextSlot);
                }
            }
        }
    }

    private static bool TryAnalyzeCleanSubroutine(VuImageSpec img, int startSlot, int linkReg, out List<int> orderedNodes, out uint regionMask, out bool usesFlags, out bool allValid)
    {
        orderedNodes = new List<int>();
        regionMask = 0u;
        usesFlags = false;
        allValid = true;

        var visited = new HashSet<int>();
        var stack = new Stack<int>();
        visited.Add(startSlot);
        stack.Push(startSlot);

        while (stack.Count > 0)
        {
            int slot = stack.Pop();
            int ownerBit = img.SlotOwnerBit[slot];
            if (ownerBit < 0) { allValid = false; return false; }

            regionMask |= (1u << ownerBit);
            ref var s = ref img.Slots[slot];
            if (!s.Valid || s.IsE) return false;

            if (SlotReadsFlags(s)) usesFlags = true;
            if (SlotWritesVi(s, linkReg)) return false; // Abort if link register is clobbered!

            if (s.BranchOp != BranchOp.None)
            {
                int dSlot = (slot + 1) & 2047;
                int delayOwnerBit = img.SlotOwnerBit[dSlot];
                if (delayOwnerBit < 0) return false;
                regionMask |= (1u << delayOwnerBit);

                ref var d = ref img.Slots[dSlot];
                if (!d.Valid || d.IsE) return false;
                if (SlotReadsFlags(d)) usesFlags = true;
                if (SlotWritesVi(d, linkReg)) return false; // Delay slot clobbered!

                if (s.BranchOp == BranchOp.Jr)
                {
                    int jrReg = s.Is & 0xF;
                    if (jrReg != linkReg) return false; // Return to unexpected register
                }
                else
                {
                    if (s.BranchOp is BranchOp.Bal or BranchOp.Jalr) return false;
                    int tslot = s.BranchTargetSlot & 2047;
                    if (visited.Add(tslot)) stack.Push(tslot);
                    if (s.BranchOp is not BranchOp.B)
                    {
                        int nslot = (slot + 2) & 2047;
                        if (visited.Add(nslot)) stack.Push(nslot);
                    }
                }
            }
            else
            {
                int nslot = (slot + 1) & 2047;
                if (visited.Add(nslot)) stack.Push(nslot);
            }
        }

        orderedNodes = visited.OrderBy(x => x).ToList();
        return orderedNodes.Count > 0 && orderedNodes.Count <= 200;
    }

    private static bool TryTraceEntry(
        VuImageSpec img,
        int startSlot,
        Dictionary<int, SubInfo> cleanSubs,
        out List<int> orderedNodes,
        out Dictionary<int, SortedSet<int>> jrTargetsByReg,
        out uint regionMask,
        out bool usesFlags,
        out bool allValid,
        out string failReason)
    {
        orderedNodes = new List<int>();
        var jrTargets = new Dictionary<int, SortedSet<int>>();
        jrTargetsByReg = jrTargets;
        regionMask = 0u;
        usesFlags = false;
        allValid = true;
        failReason = "";

        var visited = new HashSet<int>();
        var stack = new Stack<int>();
        var unresolvedJrs = new List<(int reg, int slot)>();
        var jrRegsSeen = new HashSet<int>();

        void AddJrTarget(int reg, int targetSlot)
        {
            if (targetSlot < 0 || targetSlot >= 2048 || img.SlotOwnerBit[targetSlot] < 0)
                return;
            if (!jrTargets.TryGetValue(reg, out var targets))
                jrTargets[reg] = targets = new SortedSet<int>();
            if (targets.Add(targetSlot) && jrRegsSeen.Contains(reg) && visited.Add(targetSlot))
                stack.Push(targetSlot);
        }

        visited.Add(startSlot);
        stack.Push(startSlot);

        while (stack.Count > 0)
        {
            int slot = stack.Pop();
            int ownerBit = img.SlotOwnerBit[slot];
            if (ownerBit < 0)
            {
                allValid = false;
                failReason = $"unmapped slot {slot} (0x{slot * 8:X4})";
                return false;
            }
            regionMask |= (1u << ownerBit);

            ref var s = ref img.Slots[slot];
            if (!s.Valid)
            {
                allValid = false;
                failReason = $"invalid op at slot {slot} (0x{slot * 8:X4})";
                return false;
            }

            if (SlotReadsFlags(s)) usesFlags = true;

            if (s.IsE)
            {
                int dSlot = (slot + 1) & 2047;
                int delayOwnerBit = img.SlotOwnerBit[dSlot];
                if (delayOwnerBit < 0 || !img.Slots[dSlot].Valid)
                {
                    allValid = false;
                    failReason = $"invalid/unmapped E-delay slot {dSlot} (0x{dSlot * 8:X4})";
                    return false;
                }
                regionMask |= (1u << delayOwnerBit);
                if (SlotReadsFlags(img.Slots[dSlot])) usesFlags = true;
                continue;
            }

            if (s.BranchOp != BranchOp.None)
            {
                int dSlot = (slot + 1) & 2047;
                int delayOwnerBit = img.SlotOwnerBit[dSlot];
                if (delayOwnerBit < 0 || !img.Slots[dSlot].Valid)
                {
                    allValid = false;
                    failReason = $"invalid/unmapped branch-delay slot {dSlot} (0x{dSlot * 8:X4})";
                    return false;
                }
                regionMask |= (1u << delayOwnerBit);

                ref var d = ref img.Slots[dSlot];
                if (SlotReadsFlags(d)) usesFlags = true;

                // Delay slot loading a constant return slot into a register: IADDIU/IADDI vi, $0, slot
                if (!d.IsImm && d.LowerOp == LowerOp.Iaddiu && (d.Is & 0xF) == 0)
                {
                    int reg = d.It & 0xF;
                    if (reg != 0 && d.Uimm15 < 2048 && img.SlotOwnerBit[d.Uimm15] == ownerBit)
                    {
                        AddJrTarget(reg, d.Uimm15);
                    }
                }
                else if (!d.IsImm && d.LowerOp == LowerOp.Iaddi && (d.Is & 0xF) == 0)
                {
                    int reg = d.It & 0xF;
                    int imm11 = d.Imm11;
                    if (reg != 0 && imm11 >= 0 && imm11 < 2048 && img.SlotOwnerBit[imm11] == ownerBit)
                    {
                        AddJrTarget(reg, imm11);
                    }
                }

                if (s.BranchOp == BranchOp.Bal && cleanSubs.TryGetValue(s.BranchTargetSlot, out var sub))
                {
                    regionMask |= sub.RegionMask;
                    if (sub.UsesFlags) usesFlags = true;

                    if (!d.IsE)
                    {
                        int nslot = (slot + 2) & 2047;
                        if (visited.Add(nslot)) stack.Push(nslot);
                    }
                    continue;
                }

                if (s.BranchOp == BranchOp.Jr)
                {
                    int reg = s.Is & 0xF;
                    unresolvedJrs.Add((reg, slot));
                    if (jrRegsSeen.Add(reg) && jrTargetsByReg.TryGetValue(reg, out var knownTargets))
                    {
                        foreach (var target in knownTargets)
                            if (visited.Add(target)) stack.Push(target);
                    }
                    continue;
                }

                if (s.BranchOp is BranchOp.Jalr)
                {
                    allValid = false;
                    failReason = $"JALR at slot {slot} (0x{slot * 8:X4})";
                    return false;
                }

                if (s.BranchOp == BranchOp.Bal)
                    AddJrTarget(s.It & 0xF, (slot + 2) & 2047);

                if (!d.IsE)
                {
                    int tslot = s.BranchTargetSlot & 2047;
                    if (visited.Add(tslot)) stack.Push(tslot);
                    if (s.BranchOp is not (BranchOp.B or BranchOp.Bal))
                    {
                        int nslot = (slot + 2) & 2047;
                        if (visited.Add(nslot)) stack.Push(nslot);
                    }
                }
            }
            else
            {
                int nslot = (slot + 1) & 2047;
                if (visited.Add(nslot)) stack.Push(nslot);
            }

            if (visited.Count > 1500)
            {
                allValid = false;
                failReason = "visited > 1500";
                return false;
            }
        }

        foreach (var (reg, slot) in unresolvedJrs)
        {
            if (!jrTargetsByReg.TryGetValue(reg, out var targets) || targets.Count == 0)
            {
                allValid = false;
                failReason = $"JR vi{reg} at slot {slot} (0x{slot * 8:X4}) with 0 known BAL callers in CFG";
                return false;
            }
        }

        orderedNodes = visited.OrderBy(x => x).ToList();
        return true;
    }

    private static void EmitSubroutineMethod(VuImageSpec img, SubInfo sub, StringBuilder sb)
    {
        sb.AppendLine("    [MethodImpl(MethodImplOptions.AggressiveOptimization)]");
        sb.AppendLine($"    private static void {sub.MethodName}(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)");
        sb.AppendLine("    {");
        sb.AppendLine("        ref Vector128<float> vf = ref MemoryMarshal.GetArrayDataReference(vu.VF);");
        sb.AppendLine("        ref ushort vi = ref MemoryMarshal.GetArrayDataReference(vu.VI);");
        sb.AppendLine("        ref byte dm = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);");
        if (sub.MethodName == "Sub_Base0_0330")
        {
            // Bulk replay of the 0x0330 copy loop: 3 qwords per iteration.
            sb.AppendLine("        int rem0330 = (short)Unsafe.Add(ref vi, 4);");
            sb.AppendLine("        if (rem0330 > 0)");
            sb.AppendLine("        {");
            sb.AppendLine("            int iters = (rem0330 + 2) / 3;");
            sb.AppendLine("            int maxIters = (65536 - steps + 7) >> 3;");
            sb.AppendLine("            int qwords = iters * 3;");
            sb.AppendLine("            int srcQ = Unsafe.Add(ref vi, 2) & 0x3FF;");
            sb.AppendLine("            int dstQ = Unsafe.Add(ref vi, 3) & 0x3FF;");
            sb.AppendLine("            if (iters <= maxIters && srcQ + qwords <= 1024 && dstQ + qwords <= 1024 && (dstQ + qwords <= srcQ || srcQ + qwords <= dstQ))");
            sb.AppendLine("            {");
            sb.AppendLine("                Span<byte> dmSpan = vu.DataMem;");
            sb.AppendLine("                dmSpan.Slice(srcQ << 4, qwords << 4).CopyTo(dmSpan.Slice(dstQ << 4, qwords << 4));");
            sb.AppendLine("                int lastSrc = srcQ + qwords - 3;");
            sb.AppendLine("                Unsafe.Add(ref vf, 1) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dm, lastSrc << 4));");
            sb.AppendLine("                Unsafe.Add(ref vf, 2) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dm, (lastSrc + 1) << 4));");
            sb.AppendLine("                Unsafe.Add(ref vf, 3) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dm, (lastSrc + 2) << 4));");
            sb.AppendLine("                Unsafe.Add(ref vi, 2) = (ushort)((srcQ + qwords) & 0x3FF);");
            sb.AppendLine("                Unsafe.Add(ref vi, 3) = (ushort)((dstQ + qwords) & 0x3FF);");
            sb.AppendLine("                Unsafe.Add(ref vi, 4) = unchecked((ushort)(rem0330 - qwords));");
            sb.AppendLine("                steps += iters * 8 + 2;");
            sb.AppendLine("                return;");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
        }

        var nodeSet = new HashSet<int>(sub.Nodes);
        var labelNeeded = CollectJumpTargets(img, sub.Nodes, null);
        if (sub.StartSlot != sub.Nodes[0])
        {
            labelNeeded.Add(sub.StartSlot);
            sb.AppendLine($"        goto slot_{sub.StartSlot};");
        }

        EmitNodeList(img, sub.Nodes, nodeSet, labelNeeded, null, null, sub.UsesFlags, true, sub.LinkReg, sb, 8);
        sb.AppendLine("    }");
        sb.AppendLine();
    }

    private static void EmitEntryMethod(VuImageSpec img, int startSlot, string methodName, List<int> nodes, Dictionary<int, SubInfo> cleanSubs, Dictionary<int, SortedSet<int>> jrTargetsByReg, bool usesFlags, StringBuilder sb)
    {
        sb.AppendLine("    [MethodImpl(MethodImplOptions.AggressiveOptimization)]");
        sb.AppendLine($"    private static void {methodName}(Vu1State vu)");
        sb.AppendLine("    {");
        sb.AppendLine("        ref Vector128<float> vf = ref MemoryMarshal.GetArrayDataReference(vu.VF);");
        sb.AppendLine("        ref ushort vi = ref MemoryMarshal.GetArrayDataReference(vu.VI);");
        sb.AppendLine("        ref byte dm = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);");
        sb.AppendLine("        Vector128<float> acc = vu.ACC;");
        sb.AppendLine("        int steps = 0;");

        var nodeSet = new HashSet<int>(nodes);
        var labelNeeded = CollectJumpTargets(img, nodes, cleanSubs);

        foreach (var s in nodes)
        {
            ref var slot = ref img.Slots[s];
            if (!slot.IsE && slot.BranchOp == BranchOp.Jr)
            {
                int reg = slot.Is & 0xF;
                if (jrTargetsByReg.TryGetValue(reg, out var targets))
                    foreach (var t in targets) labelNeeded.Add(t);
            }
        }

        if (startSlot != nodes[0])
        {
            labelNeeded.Add(startSlot);
            sb.AppendLine($"        goto slot_{startSlot};");
        }

        bool pairedGeometry = (methodName == "Exec_Ovl4_15E8" || methodName == "Exec_Ovl4_29A8")
            && Crc32.Compute(img.MicroMem.AsSpan(0x0890, 0x05A0)) == 0xC70666EDu
            && Crc32.Compute(img.MicroMem.AsSpan(0x15E0, 0x1DD0)) == 0xBB840F2Eu;
        EmitNodeList(img, nodes, nodeSet, labelNeeded, cleanSubs, jrTargetsByReg, usesFlags, false, 0, sb, 8, pairedGeometry);

        sb.AppendLine("    }");
        sb.AppendLine();
    }

    private static HashSet<int> CollectJumpTargets(VuImageSpec img, List<int> nodes, Dictionary<int, SubInfo>? cleanSubs)
    {
        var labelNeeded = new HashSet<int>();
        for (int i = 0; i < nodes.Count; i++)
        {
            int s = nodes[i];
            ref var slot = ref img.Slots[s];
            if (slot.IsE) continue;

            if (slot.BranchOp != BranchOp.None)
            {
                int dSlot = (s + 1) & 2047;
                if (img.Slots[dSlot].IsE) continue;

                if (slot.BranchOp == BranchOp.Bal && cleanSubs != null && cleanSubs.ContainsKey(slot.BranchTargetSlot))
                {
                    int continueSlot = (s + 2) & 2047;
                    if (i + 1 >= nodes.Count || nodes[i + 1] != continueSlot)
                        labelNeeded.Add(continueSlot);
                }
                else if (slot.BranchOp != BranchOp.Jr)
                {
                    int t = slot.BranchTargetSlot & 2047;
                    labelNeeded.Add(t);
                    if (slot.BranchOp is not (BranchOp.B or BranchOp.Bal))
                    {
                        int fslot = (s + 2) & 2047;
                        if (i + 1 >= nodes.Count || nodes[i + 1] != fslot)
                            labelNeeded.Add(fslot);
                    }
                }
            }
            else
            {
                int nextSlot = (s + 1) & 2047;
                if (i + 1 >= nodes.Count || nodes[i + 1] != nextSlot)
                    labelNeeded.Add(nextSlot);
            }
        }
        return labelNeeded;
    }

    private static void EmitNodeList(VuImageSpec img, List<int> nodes, HashSet<int> nodeSet, HashSet<int> labelNeeded, Dictionary<int, SubInfo>? cleanSubs, Dictionary<int, SortedSet<int>>? jrTargetsByReg, bool usesFlags, bool isSubroutine, int linkRegFilter, StringBuilder sb, int indent, bool pairedGeometry = false)
    {
        string pad = new string(' ', indent);
        int pendingStepRun = 0;
        bool endsWithExit = false;
        _efuRemainCycles = 0;
        var macProducerSlots = new HashSet<int>();
        void FlushSteps()
        {
            if (_efuRemainCycles > 0)
            {
                sb.AppendLine($"{pad}vu.P = vu.PendingP;");
                _efuRemainCycles = 0;
            }
            if (pendingStepRun > 0)
            {
                sb.AppendLine($"{pad}steps += {pendingStepRun};");
                pendingStepRun = 0;
            }
        }
        // Subroutines return to their caller at the step cap; entries store
        // the accumulator and step count before returning.
        string StepCapStmt()
        {
            return isSubroutine
                ? $"if (steps >= 65536) return;"
                : $"if (steps >= 65536) {{ vu.ACC = acc; vu.TotalInstructionsExecuted += steps; return; }}";
        }

        void AddMacProducer(int readSlot)
        {
            // Mark the nearest preceding MAC-flag producer (4 to 64 slots
            // back) as live.
            for (int p = readSlot - 4; p >= 0 && p >= readSlot - 64; p--)
            {
                if (img.SlotOwnerBit[p] < 0 || !img.Slots[p].Valid) break;
                if (UpdatesMacFlagsUpper(img.Slots[p].UpperOp)) { macProducerSlots.Add(p); return; }
            }
        }
        foreach (var nodeSlot in nodes)
        {
            ref var slot = ref img.Slots[nodeSlot];
            if (SlotReadsFlags(slot)) AddMacProducer(nodeSlot);
            if ((slot.IsE || slot.BranchOp != BranchOp.None)
                && SlotReadsFlags(img.Slots[(nodeSlot + 1) & 2047]))
                AddMacProducer((nodeSlot + 1) & 2047);
        }

        for (int i = 0; i < nodes.Count; i++)
        {
            int s = nodes[i];

            if (labelNeeded.Contains(s))
            {
                FlushSteps();
                sb.AppendLine($"    slot_{s}:");
                if (pairedGeometry && s is 0x01B2 or 0x02D8 or 0x0559)
                {
                    string cond = s == 0x01B2 ? "vi12" : "vi1";
                    sb.AppendLine($"{pad}if ((short){cond} >= 3 && Vu1AotFastLoops.Enabled && vf0.AsUInt32().Equals(Vector128.Create(0u, 0u, 0u, 0x3f800000u)))");
                    string call = s switch {
                        0x01B2 => "RunLightingLoop_434(ref dm, vf1, vf2, vf3, vf4, vf5, vf6, vf7, vf8, vf9, ref vi10, ref vi11, ref vi12, vi13, vi14, ref steps)",
                        0x02D8 => "RunStaticTransformLoop_728(ref dm, ref vu.StatusFlags, vf1, vf2, vf3, vf4, vf5, vf6, vf7, vf8, vf9, vf10, vf11, vf12, vf13, vf14, ref vi1, ref vi3, ref vi4, ref vi5, ref vi6, ref steps)",
                        _      => "RunSkinnedTransformLoop_1369(ref dm, ref vu.StatusFlags, in vf1, in vf2, in vf3, in vf4, in vf5, in vf6, in vf7, in vf8, in vf9, in vf10, in vf11, in vf12, in vf13, in vf14, in vf15, in vf16, vf17.GetElement(3), in vf18, in vf19, in vf20, in vf21, in vf22, in vf23, in vf24, vi5, ref vi1, ref vi3, ref vi4, ref vi6, ref vi7, ref steps)",
                    };
                    sb.AppendLine($"{pad}    Vu1AotFastLoops.{call};");
                }
                endsWithExit = false;
            }

            ref var slot = ref img.Slots[s];
            bool updateMacFlags = macProducerSlots.Contains(s);
            string flagsStr = updateMacFlags ? (isSubroutine ? "updateFlags" : "true") : "false";
            bool? constFlags = updateMacFlags ? (isSubroutine ? null : true) : false;

            if (slot.IsE)
            {
                int dSlot = (s + 1) & 2047;
                bool dUpdateMacFlags = macProducerSlots.Contains(dSlot);
                string dFlagsStr = dUpdateMacFlags ? (isSubroutine ? "updateFlags" : "true") : "false";
                bool? dConstFlags = dUpdateMacFlags ? (isSubroutine ? null : true) : false;

                EmitBundle(img, $"{s}", slot, flagsStr, constFlags, sb, pad);
                EmitBundle(img, $"{dSlot}_d{s}", img.Slots[dSlot], dFlagsStr, dConstFlags, sb, pad);
                pendingStepRun += 2;

                FlushSteps();
                int resume = ((s + 2) & 2047) << 3;
                sb.AppendLine($"{pad}vu.ACC = acc;");
                sb.AppendLine($"{pad}vu.Tpc = 0x{resume:X4};");
                sb.AppendLine($"{pad}vu.TotalInstructionsExecuted += steps;");
                sb.AppendLine($"{pad}return;");
                endsWithExit = true;
            }
            else if (slot.BranchOp != BranchOp.None)
            {
                int dSlot = (s + 1) & 2047;
                ref var d = ref img.Slots[dSlot];
                bool dUpdateMacFlags = macProducerSlots.Contains(dSlot);
                string dFlagsStr = dUpdateMacFlags ? (isSubroutine ? "updateFlags" : "true") : "false";
                bool? dConstFlags = dUpdateMacFlags ? (isSubroutine ? null : true) : false;

                string? condStr;
                switch (slot.BranchOp)
                {
                    case BranchOp.Ibeq: condStr = $"({ReadViExpr(slot.It)} == {ReadViExpr(slot.Is)})"; break;
                    case BranchOp.Ibne: condStr = $"({ReadViExpr(slot.It)} != {ReadViExpr(slot.Is)})"; break;
                    case BranchOp.Ibltz: condStr = $"((short){ReadViExpr(slot.Is)} < 0)"; break;
                    case BranchOp.Ibgtz: condStr = $"((short){ReadViExpr(slot.Is)} > 0)"; break;
                    case BranchOp.Iblez: condStr = $"((short){ReadViExpr(slot.Is)} <= 0)"; break;
                    case BranchOp.Ibgez: condStr = $"((short){ReadViExpr(slot.Is)} >= 0)"; break;
                    default: condStr = null; break;
                }

                string condVar = $"bt_{s}";
                if (condStr != null)
                    sb.AppendLine($"{pad}bool {condVar} = {condStr};");

                string? jrTargetVar = null;
                if (slot.BranchOp is BranchOp.Jr or BranchOp.Jalr)
                {
                    jrTargetVar = $"jt_{s}";
                    sb.AppendLine($"{pad}int {jrTargetVar} = {ReadViExpr(slot.Is)} & 0x7FF;");
                }

                EmitBundle(img, $"{s}", slot, flagsStr, constFlags, sb, pad);
                EmitBundle(img, $"{dSlot}_d{s}", d, dFlagsStr, dConstFlags, sb, pad);
                pendingStepRun += 2;

                if (slot.BranchOp is BranchOp.Bal or BranchOp.Jalr)
                {
                    int linkReg = slot.It & 0xF;
                    if (linkReg != 0 && !SlotWritesVi(d, linkReg))
                    {
                        int linkSlot = (s + 2) & 2047;
                        sb.AppendLine($"{pad}Unsafe.Add(ref vi, {linkReg}) = {linkSlot};");
                    }
                }

                FlushSteps();

                if (d.IsE)
                {
                    sb.AppendLine($"{pad}vu.ACC = acc;");
                    if (condStr != null)
                    {
                        sb.AppendLine($"{pad}vu.Tpc = (ushort)(({condVar} ? {slot.BranchTargetSlot} : {((s + 2) & 2047)}) << 3);");
                    }
                    else
                    {
                        sb.AppendLine($"{pad}vu.Tpc = 0x{(slot.BranchTargetSlot << 3):X4};");
                    }
                    sb.AppendLine($"{pad}vu.TotalInstructionsExecuted += steps;");
                    sb.AppendLine($"{pad}return;");
                    endsWithExit = true;
                }
                else if (slot.BranchOp == BranchOp.Jr)
                {
                    if (isSubroutine)
                    {
                        sb.AppendLine($"{pad}return;");
                    }
                    else
                    {
                        sb.AppendLine($"{pad}switch ({jrTargetVar})");
                        sb.AppendLine($"{pad}{{");
                        foreach (var target in jrTargetsByReg![slot.Is & 0xF])
                            sb.AppendLine($"{pad}    case {target}: goto slot_{target};");
                        sb.AppendLine($"{pad}    default: vu.ACC = acc; vu.TotalInstructionsExecuted += steps; return;");
                        sb.AppendLine($"{pad}}}");
                    }
                    endsWithExit = true;
                }
                else if (slot.BranchOp == BranchOp.Bal && cleanSubs != null && cleanSubs.TryGetValue(slot.BranchTargetSlot, out var subInfo))
                {
                    string usesFlagsStr = usesFlags ? "true" : "false";
                    sb.AppendLine($"{pad}{subInfo.MethodName}(vu, ref steps, ref acc, {usesFlagsStr});");
                    sb.AppendLine($"{pad}{StepCapStmt()}");
                    int nextSlot = (s + 2) & 2047;
                    if (i + 1 >= nodes.Count || nodes[i + 1] != nextSlot)
                    {
                        sb.AppendLine($"{pad}goto slot_{nextSlot};");
                        endsWithExit = true;
                    }
                    else
                    {
                        endsWithExit = false;
                    }
                }
                else
                {
                    int targetSlot = (slot.BranchTargetSlot & 2047);
                    if (condStr == null)
                    {
                        if (targetSlot <= s)
                            sb.AppendLine($"{pad}{StepCapStmt()}");
                        sb.AppendLine($"{pad}goto slot_{targetSlot};");
                        endsWithExit = true;
                    }
                    else
                    {
                        if (targetSlot <= s)
                        {
                            sb.AppendLine($"{pad}if ({condVar}) {{ {StepCapStmt()} goto slot_{targetSlot}; }}");
                        }
                        else
                        {
                            sb.AppendLine($"{pad}if ({condVar}) goto slot_{targetSlot};");
                        }
                        int fallSlot = (s + 2) & 2047;
                        if (i + 1 >= nodes.Count || nodes[i + 1] != fallSlot)
                        {
                            sb.AppendLine($"{pad}goto slot_{fallSlot};");
                            endsWithExit = true;
                        }
                        else
                        {
                            endsWithExit = false;
                        }
                    }
                }
            }
            else
            {
                EmitBundle(img, $"{s}", slot, flagsStr, constFlags, sb, pad);
                pendingStepRun++;

                int nextSlot = ((s + 1) & 2047);
                if (i + 1 >= nodes.Count || nodes[i + 1] != nextSlot)
                {
                    FlushSteps();
                    if (nextSlot <= s)
                        sb.AppendLine($"{pad}{StepCapStmt()}");
                    sb.AppendLine($"{pad}goto slot_{nextSlot};");
                    endsWithExit = true;
                }
                else
                {
                    endsWithExit = false;
                }
            }
        }

        if (!endsWithExit)
        {
            FlushSteps();
            if (!isSubroutine)
            {
                sb.AppendLine($"{pad}vu.ACC = acc;");
                sb.AppendLine($"{pad}vu.TotalInstructionsExecuted += steps;");
            }
        }
    }

    [ThreadStatic]
    private static int _efuRemainCycles;

    private static void EmitBundle(VuImageSpec img, string tag, in DecodedSlot s, string flagsExpr, bool? constFlags, StringBuilder sb, string pad)
    {
        if (_efuRemainCycles > 0)
        {
            _efuRemainCycles--;
            if (_efuRemainCycles == 0)
                sb.AppendLine($"{pad}vu.P = vu.PendingP;");
        }

        bool hasUpper = s.UpperOp != UpperOp.Nop;
        bool hasLower = !s.IsImm && s.LowerOp != LowerOp.Nop;

        bool queuedVfWrite = false;
        int queuedVfReg = 0;
        uint queuedVfMask = 0u;
        string? queuedVfValExpr = null;

        if (hasUpper)
        {
            if (IsAccOp(s.UpperOp))
            {
                EmitAccUpper(s, tag, flagsExpr, constFlags, sb, pad);
            }
            else if (s.UpperOp == UpperOp.Clip)
            {
                sb.AppendLine($"{pad}vu.ExecClip({ReadVfExpr(s.Fs)}, {ReadVfExpr(s.Ft)});");
            }
            else
            {
                bool upd = UpdatesMacFlagsUpper(s.UpperOp);
                bool usesFt = UsesFtDestUpper(s.UpperOp);
                int resultReg = usesFt ? s.Ft : s.Fd;
                uint dest = s.UpperOp == UpperOp.Opmsub ? 14u : s.Dest;
                string valExpr = Vu1AotRegisterLocals.MaskArithmetic(
                    BuildUpperResultExpr(s), dest);

                if ((upd && constFlags != false) || resultReg != 0)
                {
                    string upVar = $"up_{tag}";
                    sb.AppendLine($"{pad}Vector128<float> {upVar} = {valExpr};");
                    if (upd)
                    {
                        if (constFlags == true)
                            sb.AppendLine($"{pad}vu.UpdateMacAndStatusFlags({upVar}, 0x{dest:X}u);");
                        else if (constFlags == null)
                            sb.AppendLine($"{pad}if ({flagsExpr}) vu.UpdateMacAndStatusFlags({upVar}, 0x{dest:X}u);");
                    }
                    if (resultReg != 0 && dest != 0)
                    {
                        // When the lower op of the same bundle uses this
                        // register, write the upper result after the lower op.
                        if (hasLower && LowerTouchesVf(s, resultReg))
                        {
                            queuedVfWrite = true;
                            queuedVfReg = resultReg;
                            queuedVfMask = dest;
                            queuedVfValExpr = upVar;
                        }
                        else
                            EmitWriteVf(resultReg, upVar, dest, sb, pad);
                    }
                }
            }
        }

        if (hasLower)
            EmitLower(s, tag, sb, pad);

        if (queuedVfWrite && queuedVfValExpr != null)
            EmitWriteVf(queuedVfReg, queuedVfValExpr, queuedVfMask, sb, pad);

        if (s.IsImm)
        {
            sb.AppendLine($"{pad}vu.I = BitConverter.UInt32BitsToSingle(0x{s.LoiBits:X8}u);");
        }
    }

    private static void EmitAccUpper(in DecodedSlot s, string tag, string flagsExpr, bool? constFlags, StringBuilder sb, string pad)
    {
        if (s.UpperOp == UpperOp.Opmula)
        {
            sb.AppendLine($"{pad}vu.ExecOpmula(ref acc, {ReadVfExpr(s.Fs)}, {ReadVfExpr(s.Ft)}, {flagsExpr});");
            return;
        }

        string fsExpr = ReadVfExpr(s.Fs);
        string ftExpr = ReadVfExpr(s.Ft);
        string accInExpr = "acc";

        string valExpr;
        switch (s.UpperOp)
        {
            case UpperOp.AddABc: valExpr = $"Ps2Float.VecAdd({fsExpr}, Ps2Vu0.BroadcastBc({ftExpr}, {s.Bc}u))"; break;
            case UpperOp.SubABc: valExpr = $"Ps2Float.VecSub({fsExpr}, Ps2Vu0.BroadcastBc({ftExpr}, {s.Bc}u))"; break;
            case UpperOp.MaddABc: valExpr = $"Ps2Float.VecMadd({accInExpr}, {fsExpr}, Ps2Vu0.BroadcastBc({ftExpr}, {s.Bc}u))"; break;
            case UpperOp.MsubABc: valExpr = $"Ps2Float.VecMsub({accInExpr}, {fsExpr}, Ps2Vu0.BroadcastBc({ftExpr}, {s.Bc}u))"; break;
            case UpperOp.MulABc: valExpr = $"Ps2Float.VecMul({fsExpr}, Ps2Vu0.BroadcastBc({ftExpr}, {s.Bc}u))"; break;
            case UpperOp.MulAq: valExpr = $"Ps2Float.VecMul({fsExpr}, Vector128.Create(vu.Q))"; break;
            case UpperOp.MulAi: valExpr = $"Ps2Float.VecMul({fsExpr}, Vector128.Create(vu.I))"; break;
            case UpperOp.AddAq: valExpr = $"Ps2Float.VecAdd({fsExpr}, Vector128.Create(vu.Q))"; break;
            case UpperOp.MaddAq: valExpr = $"Ps2Float.VecMadd({accInExpr}, {fsExpr}, Vector128.Create(vu.Q))"; break;
            case UpperOp.AddAi: valExpr = $"Ps2Float.VecAdd({fsExpr}, Vector128.Create(vu.I))"; break;
            case UpperOp.MaddAi: valExpr = $"Ps2Float.VecMadd({accInExpr}, {fsExpr}, Vector128.Create(vu.I))"; break;
            case UpperOp.SubAq: valExpr = $"Ps2Float.VecSub({fsExpr}, Vector128.Create(vu.Q))"; break;
            case UpperOp.MsubAq: valExpr = $"Ps2Float.VecMsub({accInExpr}, {fsExpr}, Vector128.Create(vu.Q))"; break;
            case UpperOp.SubAi: valExpr = $"Ps2Float.VecSub({fsExpr}, Vector128.Create(vu.I))"; break;
            case UpperOp.MsubAi: valExpr = $"Ps2Float.VecMsub({accInExpr}, {fsExpr}, Vector128.Create(vu.I))"; break;
            case UpperOp.AddA: valExpr = $"Ps2Float.VecAdd({fsExpr}, {ftExpr})"; break;
            case UpperOp.MaddA: valExpr = $"Ps2Float.VecMadd({accInExpr}, {fsExpr}, {ftExpr})"; break;
            case UpperOp.MulA: valExpr = $"Ps2Float.VecMul({fsExpr}, {ftExpr})"; break;
            case UpperOp.SubA: valExpr = $"Ps2Float.VecSub({fsExpr}, {ftExpr})"; break;
            case UpperOp.MsubA: valExpr = $"Ps2Float.VecMsub({accInExpr}, {fsExpr}, {ftExpr})"; break;
            default: valExpr = accInExpr; break;
        }

        valExpr = Vu1AotRegisterLocals.MaskArithmetic(valExpr, s.Dest);
        string accOutVar = $"acc_{tag}";
        sb.AppendLine($"{pad}Vector128<float> {accOutVar} = {valExpr};");
        if (constFlags == true)
        {
            sb.AppendLine($"{pad}vu.UpdateMacAndStatusFlags({accOutVar}, 0x{s.Dest:X}u);");
        }
        else if (constFlags == null)
        {
            sb.AppendLine($"{pad}if ({flagsExpr}) vu.UpdateMacAndStatusFlags({accOutVar}, 0x{s.Dest:X}u);");
        }

        if (s.Dest == 15)
            sb.AppendLine($"{pad}acc = {accOutVar};");
        else if (s.Dest != 0)
            sb.AppendLine($"{pad}acc = Ps2Vu0.BlendMask(acc, {accOutVar}, 0x{s.Dest:X}u);");
    }

    private static string BuildUpperResultExpr(in DecodedSlot s)
    {
        string fs = ReadVfExpr(s.Fs),
            ft = ReadVfExpr(s.Ft),
            acc = "acc";

        return s.UpperOp switch
        {
            UpperOp.AddBc => $"Ps2Float.VecAdd({fs}, Ps2Vu0.BroadcastBc({ft}, {s.Bc}u))",
            UpperOp.SubBc => $"Ps2Float.VecSub({fs}, Ps2Vu0.BroadcastBc({ft}, {s.Bc}u))",
            UpperOp.MaddBc => $"Ps2Float.VecMadd({acc}, {fs}, Ps2Vu0.BroadcastBc({ft}, {s.Bc}u))",
            UpperOp.MsubBc => $"Ps2Float.VecMsub({acc}, {fs}, Ps2Vu0.BroadcastBc({ft}, {s.Bc}u))",
            UpperOp.MaxBc => $"Ps2Vu0.VecMax({fs}, Ps2Vu0.BroadcastBc({ft}, {s.Bc}u))",
            UpperOp.MinBc => $"Ps2Vu0.VecMin({fs}, Ps2Vu0.BroadcastBc({ft}, {s.Bc}u))",
            UpperOp.MulBc => $"Ps2Float.VecMul({fs}, Ps2Vu0.BroadcastBc({ft}, {s.Bc}u))",
            UpperOp.MulQ => $"Ps2Float.VecMul({fs}, Vector128.Create(vu.Q))",
            UpperOp.MaxI => $"Ps2Vu0.VecMax({fs}, Vector128.Create(vu.I))",
            UpperOp.MulI => $"Ps2Float.VecMul({fs}, Vector128.Create(vu.I))",
            UpperOp.MinI => $"Ps2Vu0.VecMin({fs}, Vector128.Create(vu.I))",
            UpperOp.AddQ => $"Ps2Float.VecAdd({fs}, Vector128.Create(vu.Q))",
            UpperOp.MaddQ => $"Ps2Float.VecMadd({acc}, {fs}, Vector128.Create(vu.Q))",
            UpperOp.AddI => $"Ps2Float.VecAdd({fs}, Vector128.Create(vu.I))",
            UpperOp.MaddI => $"Ps2Float.VecMadd({acc}, {fs}, Vector128.Create(vu.I))",
            UpperOp.SubQ => $"Ps2Float.VecSub({fs}, Vector128.Create(vu.Q))",
            UpperOp.MsubQ => $"Ps2Float.VecMsub({acc}, {fs}, Vector128.Create(vu.Q))",
            UpperOp.SubI => $"Ps2Float.VecSub({fs}, Vector128.Create(vu.I))",
            UpperOp.MsubI => $"Ps2Float.VecMsub({acc}, {fs}, Vector128.Create(vu.I))",
            UpperOp.Add => $"Ps2Float.VecAdd({fs}, {ft})",
            UpperOp.Madd => $"Ps2Float.VecMadd({acc}, {fs}, {ft})",
            UpperOp.Mul => $"Ps2Float.VecMul({fs}, {ft})",
            UpperOp.Max => s.Fs == s.Ft ? fs : $"Ps2Vu0.VecMax({fs}, {ft})",
            UpperOp.Sub => $"Ps2Float.VecSub({fs}, {ft})",
            UpperOp.Msub => $"Ps2Float.VecMsub({acc}, {fs}, {ft})",
            UpperOp.Opmsub => $"Vu1State.ExecOpmsub({acc}, {fs}, {ft})",
            UpperOp.Min => s.Fs == s.Ft ? fs : $"Ps2Vu0.VecMin({fs}, {ft})",
            UpperOp.Itof0 => $"Vu1State.ExecItof({fs}, 0)",
            UpperOp.Itof4 => $"Vu1State.ExecItof({fs}, 4)",
            UpperOp.Itof12 => $"Vu1State.ExecItof({fs}, 12)",
            UpperOp.Itof15 => $"Vu1State.ExecItof({fs}, 15)",
            UpperOp.Ftoi0 => $"Vu1State.ExecFtoi({fs}, 0)",
            UpperOp.Ftoi4 => $"Vu1State.ExecFtoi({fs}, 4)",
            UpperOp.Ftoi12 => $"Vu1State.ExecFtoi({fs}, 12)",
            UpperOp.Ftoi15 => $"Vu1State.ExecFtoi({fs}, 15)",
            UpperOp.Abs => $"Vu1State.ExecAbs({fs})",
            _ => fs
        };
    }

    private static void EmitLower(in DecodedSlot s, string tag, StringBuilder sb, string pad)
    {
        switch (s.LowerOp)
        {
            case LowerOp.Lq:
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, LoadQwExpr(AddrExpr(s.Is, s.Imm11)), s.LowerDest, sb, pad);
                break;
            case LowerOp.Sq:
                EmitStoreQw(AddrExpr(s.It, s.Imm11), ReadVfExpr(s.Is), s.LowerDest, tag, sb, pad);
                break;
            case LowerOp.Ilw:
                EmitWriteVi(s.It, $"vu.LoadInt16({AddrExpr(s.Is, s.Imm11)}, 0x{s.LowerDest:X}u)", sb, pad);
                break;
            case LowerOp.Isw:
                sb.AppendLine($"{pad}vu.StoreInt16({AddrExpr(s.Is, s.Imm11)}, {ReadViExpr(s.It)}, 0x{s.LowerDest:X}u);");
                break;
            case LowerOp.Iaddiu:
                EmitWriteVi(s.It, $"unchecked((ushort)({ReadViExpr(s.Is)} + {s.Uimm15}u))", sb, pad);
                break;
            case LowerOp.Isubiu:
                EmitWriteVi(s.It, $"unchecked((ushort)({ReadViExpr(s.Is)} - {s.Uimm15}u))", sb, pad);
                break;
            case LowerOp.Fceq:
                EmitWriteVi(1, $"(ushort)((vu.ClipFlags & 0xFFFFFFu) == 0x{s.Imm24:X}u ? 1 : 0)", sb, pad);
                break;
            case LowerOp.Fcset:
                sb.AppendLine($"{pad}vu.ClipFlags = 0x{s.Imm24:X}u;");
                break;
            case LowerOp.Fcand:
                EmitWriteVi(1, $"(ushort)((vu.ClipFlags & 0x{s.Imm24:X}u) != 0 ? 1 : 0)", sb, pad);
                break;
            case LowerOp.Fcor:
                EmitWriteVi(1, $"(ushort)(((vu.ClipFlags | 0x{s.Imm24:X}u) & 0xFFFFFFu) == 0xFFFFFFu ? 1 : 0)", sb, pad);
                break;
            case LowerOp.Fsset:
                sb.AppendLine($"{pad}vu.StatusFlags = (ushort)((vu.StatusFlags & 0x03Fu) | 0x{s.Imm24 & 0x0FC0u:X}u);");
                break;
            case LowerOp.Fsand:
                EmitWriteVi(s.It, $"(ushort)(vu.StatusFlags & 0x{s.Imm24 & 0x0FFFu:X}u)", sb, pad);
                break;
            case LowerOp.Fsor:
                EmitWriteVi(s.It, $"(ushort)((vu.StatusFlags | 0x{s.Imm24 & 0x0FFFu:X}u) & 0xFFFu)", sb, pad);
                break;
            case LowerOp.Fmeq:
                EmitWriteVi(s.It, $"(ushort)(vu.MacFlags == {ReadViExpr(s.Is)} ? 1 : 0)", sb, pad);
                break;
            case LowerOp.Fmand:
                EmitWriteVi(s.It, $"(ushort)(vu.MacFlags & {ReadViExpr(s.Is)})", sb, pad);
                break;
            case LowerOp.Fmor:
                EmitWriteVi(s.It, $"(ushort)(vu.MacFlags | {ReadViExpr(s.Is)})", sb, pad);
                break;
            case LowerOp.Fcget:
                EmitWriteVi(s.It, $"(ushort)(vu.ClipFlags & 0xFFFu)", sb, pad);
                break;
            case LowerOp.Iadd:
                EmitWriteVi(s.Id, $"unchecked((ushort)({ReadViExpr(s.Is)} + {ReadViExpr(s.It)}))", sb, pad);
                break;
            case LowerOp.Isub:
                EmitWriteVi(s.Id, $"unchecked((ushort)({ReadViExpr(s.Is)} - {ReadViExpr(s.It)}))", sb, pad);
                break;
            case LowerOp.Iaddi:
                EmitWriteVi(s.It, $"unchecked((ushort)({ReadViExpr(s.Is)} + ({s.Imm11})))", sb, pad);
                break;
            case LowerOp.Iand:
                EmitWriteVi(s.Id, $"(ushort)({ReadViExpr(s.Is)} & {ReadViExpr(s.It)})", sb, pad);
                break;
            case LowerOp.Ior:
                EmitWriteVi(s.Id, $"(ushort)({ReadViExpr(s.Is)} | {ReadViExpr(s.It)})", sb, pad);
                break;
            case LowerOp.Move:
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, ReadVfExpr(s.Is), s.LowerDest, sb, pad);
                break;
            case LowerOp.Mr32:
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, $"Vu1State.ExecMr32({ReadVfExpr(s.Is)})", s.LowerDest, sb, pad);
                break;
            case LowerOp.Lqi:
                string idxVar = $"idx_{tag}";
                sb.AppendLine($"{pad}ushort {idxVar} = {ReadViExpr(s.Is)};");
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, LoadQwExpr($"({idxVar} & 0x3FF)"), s.LowerDest, sb, pad);
                EmitWriteVi(s.Is, $"(ushort)(({idxVar} + 1) & 0x3FF)", sb, pad);
                break;
            case LowerOp.Sqi:
                string idxVarSqi = $"idx_{tag}";
                sb.AppendLine($"{pad}ushort {idxVarSqi} = {ReadViExpr(s.It)};");
                EmitStoreQw($"({idxVarSqi} & 0x3FF)", ReadVfExpr(s.Is), s.LowerDest, tag, sb, pad);
                EmitWriteVi(s.It, $"(ushort)(({idxVarSqi} + 1) & 0x3FF)", sb, pad);
                break;
            case LowerOp.Lqd:
                string idxVarLqd = $"idx_{tag}";
                sb.AppendLine($"{pad}ushort {idxVarLqd} = (ushort)(({ReadViExpr(s.Is)} - 1) & 0x3FF);");
                EmitWriteVi(s.Is, idxVarLqd, sb, pad);
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, LoadQwExpr(idxVarLqd), s.LowerDest, sb, pad);
                break;
            case LowerOp.Sqd:
                string idxVarSqd = $"idx_{tag}";
                sb.AppendLine($"{pad}ushort {idxVarSqd} = (ushort)(({ReadViExpr(s.It)} - 1) & 0x3FF);");
                EmitWriteVi(s.It, idxVarSqd, sb, pad);
                EmitStoreQw(idxVarSqd, ReadVfExpr(s.Is), s.LowerDest, tag, sb, pad);
                break;
            case LowerOp.Div:
                sb.AppendLine($"{pad}vu.Q = Ps2Float.Div({ReadVfExpr(s.Is)}.GetElement({s.Fsf}), {ReadVfExpr(s.It)}.GetElement({s.Ftf}));");
                break;
            case LowerOp.Sqrt:
                sb.AppendLine($"{pad}vu.Q = Ps2Float.Sqrt({ReadVfExpr(s.It)}.GetElement({s.Ftf}));");
                break;
            case LowerOp.Rsqrt:
                sb.AppendLine($"{pad}vu.Q = Ps2Float.Rsqrt({ReadVfExpr(s.Is)}.GetElement({s.Fsf}), {ReadVfExpr(s.It)}.GetElement({s.Ftf}));");
                break;
            case LowerOp.WaitP:
                if (_efuRemainCycles > 0)
                {
                    sb.AppendLine($"{pad}vu.P = vu.PendingP;");
                    _efuRemainCycles = 0;
                }
                break;
            case LowerOp.Mtir:
                EmitWriteVi(s.It, $"(ushort){ReadVfExpr(s.Is)}.AsUInt32().GetElement({s.Fsf})", sb, pad);
                break;
            case LowerOp.Mfir:
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, $"Vector128.Create((int)(short){ReadViExpr(s.Is)}).AsSingle()", s.LowerDest, sb, pad);
                break;
            case LowerOp.Ilwr:
                EmitWriteVi(s.It, $"vu.LoadInt16({ReadViExpr(s.Is)} & 0x3FF, 0x{s.LowerDest:X}u)", sb, pad);
                break;
            case LowerOp.Iswr:
                sb.AppendLine($"{pad}vu.StoreInt16({ReadViExpr(s.Is)} & 0x3FF, {ReadViExpr(s.It)}, 0x{s.LowerDest:X}u);");
                break;
            case LowerOp.Rnext:
                EmitWriteVfOrCall(s.It, "vu.ExecRnext()", s.LowerDest, sb, pad);
                break;
            case LowerOp.Rget:
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, $"vu.ExecRget()", s.LowerDest, sb, pad);
                break;
            case LowerOp.Rinit:
                sb.AppendLine($"{pad}vu.ExecRinit({ReadVfExpr(s.Is)}, {s.Fsf});");
                break;
            case LowerOp.Rxor:
                sb.AppendLine($"{pad}vu.ExecRxor({ReadVfExpr(s.Is)}, {s.Fsf});");
                break;
            case LowerOp.Mfp:
                if (s.It != 0 && s.LowerDest != 0) EmitWriteVf(s.It, "Vector128.Create(vu.P)", s.LowerDest, sb, pad);
                break;
            case LowerOp.Xtop:
                EmitWriteVi(s.It, "vu.Top", sb, pad);
                break;
            case LowerOp.Xitop:
                EmitWriteVi(s.It, "vu.Itop", sb, pad);
                break;
            case LowerOp.Xgkick:
                sb.AppendLine($"{pad}vu.ExecXgKick({s.Is});");
                break;
            case LowerOp.Esadd:
                sb.AppendLine($"{pad}{{");
                sb.AppendLine($"{pad}    var v = {ReadVfExpr(s.Is)};");
                EmitEfuWrite("v.GetElement(0) * v.GetElement(0) + v.GetElement(1) * v.GetElement(1) + v.GetElement(2) * v.GetElement(2)", sb, pad + "    ");
                sb.AppendLine($"{pad}}}");
                break;
            case LowerOp.Ersadd:
                sb.AppendLine($"{pad}{{");
                sb.AppendLine($"{pad}    var v = {ReadVfExpr(s.Is)};");
                EmitEfuWrite("Ps2Float.Div(1.0f, v.GetElement(0) * v.GetElement(0) + v.GetElement(1) * v.GetElement(1) + v.GetElement(2) * v.GetElement(2))", sb, pad + "    ");
                sb.AppendLine($"{pad}}}");
                break;
            case LowerOp.Eleng:
                sb.AppendLine($"{pad}{{");
                sb.AppendLine($"{pad}    var v = {ReadVfExpr(s.Is)};");
                EmitEfuWrite("Ps2Float.Sqrt(v.GetElement(0) * v.GetElement(0) + v.GetElement(1) * v.GetElement(1) + v.GetElement(2) * v.GetElement(2))", sb, pad + "    ");
                sb.AppendLine($"{pad}}}");
                break;
            case LowerOp.Erleng:
                sb.AppendLine($"{pad}{{");
                sb.AppendLine($"{pad}    var v = {ReadVfExpr(s.Is)};");
                EmitEfuWrite("Ps2Float.Rsqrt(1.0f, v.GetElement(0) * v.GetElement(0) + v.GetElement(1) * v.GetElement(1) + v.GetElement(2) * v.GetElement(2))", sb, pad + "    ");
                sb.AppendLine($"{pad}}}");
                break;
            case LowerOp.Eatanxy:
                sb.AppendLine($"{pad}{{");
                sb.AppendLine($"{pad}    var v = {ReadVfExpr(s.Is)};");
                EmitEfuWrite("MathF.Atan2(v.GetElement(1), v.GetElement(0))", sb, pad + "    ");
                sb.AppendLine($"{pad}}}");
                break;
            case LowerOp.Eatanxz:
                sb.AppendLine($"{pad}{{");
                sb.AppendLine($"{pad}    var v = {ReadVfExpr(s.Is)};");
                EmitEfuWrite("MathF.Atan2(v.GetElement(2), v.GetElement(0))", sb, pad + "    ");
                sb.AppendLine($"{pad}}}");
                break;
            case LowerOp.Esum:
                sb.AppendLine($"{pad}{{");
                sb.AppendLine($"{pad}    var v = {ReadVfExpr(s.Is)};");
                EmitEfuWrite("v.GetElement(0) + v.GetElement(1) + v.GetElement(2) + v.GetElement(3)", sb, pad + "    ");
                sb.AppendLine($"{pad}}}");
                break;
            case LowerOp.Ercpr:
                EmitEfuWrite($"Ps2Float.Div(1.0f, {ReadVfExpr(s.Is)}.GetElement({s.Fsf}))", sb, pad);
                break;
            case LowerOp.Esqrt:
                EmitEfuWrite($"Ps2Float.Sqrt({ReadVfExpr(s.Is)}.GetElement({s.Fsf}))", sb, pad);
                break;
            case LowerOp.Ersqrt:
                EmitEfuWrite($"Ps2Float.Rsqrt(1.0f, {ReadVfExpr(s.Is)}.GetElement({s.Fsf}))", sb, pad);
                break;
            case LowerOp.Esin:
                EmitEfuWrite($"MathF.Sin({ReadVfExpr(s.Is)}.GetElement({s.Fsf}))", sb, pad);
                break;
            case LowerOp.Eatan:
                EmitEfuWrite($"MathF.Atan({ReadVfExpr(s.Is)}.GetElement({s.Fsf}))", sb, pad);
                break;
            case LowerOp.Eexp:
                EmitEfuWrite($"MathF.Exp(-{ReadVfExpr(s.Is)}.GetElement({s.Fsf}))", sb, pad);
                break;
            case LowerOp.WaitQ:
                break;
        }
    }

    private static void EmitEfuWrite(string expr, StringBuilder sb, string pad)
    {
        if (_efuRemainCycles > 0)
        {
            sb.AppendLine($"{pad}vu.P = vu.PendingP;");
            sb.AppendLine($"{pad}vu.PendingP = {expr};");
        }
        else
        {
            sb.AppendLine($"{pad}vu.P = vu.PendingP = {expr};");
        }
        _efuRemainCycles = 12;
    }

    private static string ReadVfExpr(int reg)
    {
        reg &= 31;
        return reg == 0 ? "vf" : $"Unsafe.Add(ref vf, {reg})";
    }

    private static string ReadViExpr(int reg)
    {
        reg &= 15;
        return reg == 0 ? "((ushort)0)" : $"Unsafe.Add(ref vi, {reg})";
    }

    private static string AddrExpr(int reg, int imm11)
    {
        reg &= 15;
        if (reg == 0)
            return $"0x{imm11 & 0x3FF:X}";
        if (imm11 == 0)
            return $"({ReadViExpr(reg)} & 0x3FF)";
        return $"(((short){ReadViExpr(reg)} + ({imm11})) & 0x3FF)";
    }

    private static string LoadQwExpr(string addrExpr)
    {
        return $"Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dm, ({addrExpr}) << 4))";
    }

    private static void EmitStoreQw(string addrExpr, string valExpr, uint destMask, string tag, StringBuilder sb, string pad)
    {
        if (destMask == 0) return;
        if (destMask == 15)
        {
            sb.AppendLine($"{pad}Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dm, ({addrExpr}) << 4)) = {valExpr};");
            return;
        }
        string ptrVar = $"st_{tag}";
        sb.AppendLine($"{pad}{{ ref Vector128<float> {ptrVar} = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dm, ({addrExpr}) << 4)); {ptrVar} = Ps2Vu0.BlendMask({ptrVar}, {valExpr}, 0x{destMask:X}u); }}");
    }

    private static void EmitWriteVf(int reg, string valExpr, uint destMask, StringBuilder sb, string pad)
    {
        reg &= 31;
        if (reg == 0 || destMask == 0) return;
        string lhs = $"Unsafe.Add(ref vf, {reg})";
        if (destMask == 15)
        {
            sb.AppendLine($"{pad}{lhs} = {valExpr};");
            return;
        }
        sb.AppendLine($"{pad}{lhs} = Ps2Vu0.BlendMask({lhs}, {valExpr}, 0x{destMask:X}u);");
    }

    private static void EmitWriteVfOrCall(int reg, string callExpr, uint destMask, StringBuilder sb, string pad)
    {
        reg &= 31;
        if (reg == 0 || destMask == 0)
        {
            sb.AppendLine($"{pad}{callExpr};");
            return;
        }
        EmitWriteVf(reg, callExpr, destMask, sb, pad);
    }

    private static void EmitWriteVi(int reg, string valExpr, StringBuilder sb, string pad)
    {
        reg &= 15;
        if (reg == 0) return;
        sb.AppendLine($"{pad}Unsafe.Add(ref vi, {reg}) = {valExpr};");
    }

    private static bool IsAccOp(UpperOp op)
    {
        return op is UpperOp.AddABc or UpperOp.SubABc or UpperOp.MaddABc or UpperOp.MsubABc or UpperOp.MulABc or
               UpperOp.MulAq or UpperOp.MulAi or UpperOp.AddAq or UpperOp.MaddAq or UpperOp.AddAi or UpperOp.MaddAi or
               UpperOp.SubAq or UpperOp.MsubAq or UpperOp.SubAi or UpperOp.MsubAi or UpperOp.AddA or UpperOp.MaddA or
               UpperOp.MulA or UpperOp.SubA or UpperOp.MsubA or UpperOp.Opmula;
    }

    private static bool UsesFtDestUpper(UpperOp op)
    {
        return op is UpperOp.Itof0 or UpperOp.Itof4 or UpperOp.Itof12 or UpperOp.Itof15 or
               UpperOp.Ftoi0 or UpperOp.Ftoi4 or UpperOp.Ftoi12 or UpperOp.Ftoi15 or UpperOp.Abs;
    }

    private static bool UpdatesMacFlagsUpper(UpperOp op)
    {
        return op is not (UpperOp.Nop or UpperOp.MaxBc or UpperOp.MinBc or UpperOp.MaxI or UpperOp.MinI or UpperOp.Max or UpperOp.Min or
                         UpperOp.Itof0 or UpperOp.Itof4 or UpperOp.Itof12 or UpperOp.Itof15 or
                         UpperOp.Ftoi0 or UpperOp.Ftoi4 or UpperOp.Ftoi12 or UpperOp.Ftoi15 or
                         UpperOp.Abs or UpperOp.Clip);
    }

    private static bool SlotReadsFlags(in DecodedSlot s)
    {
        return !s.IsImm && s.LowerOp is LowerOp.Fsand or LowerOp.Fsor or LowerOp.Fmeq or LowerOp.Fmand or LowerOp.Fmor;
    }

    private static bool LowerTouchesVf(in DecodedSlot s, int reg)
    {
        return s.LowerOp switch
        {
            LowerOp.Lq or LowerOp.Lqi or LowerOp.Lqd or LowerOp.Mfir or
            LowerOp.Rnext or LowerOp.Rget or LowerOp.Mfp => (s.It & 31) == reg,
            LowerOp.Sq or LowerOp.Sqi or LowerOp.Sqd or LowerOp.Mtir or
            LowerOp.Rinit or LowerOp.Rxor or LowerOp.Esadd or LowerOp.Ersadd or
            LowerOp.Eleng or LowerOp.Erleng or LowerOp.Eatanxy or LowerOp.Eatanxz or
            LowerOp.Esum or LowerOp.Ercpr or
            LowerOp.Esqrt or LowerOp.Ersqrt or LowerOp.Esin or LowerOp.Eatan or
            LowerOp.Eexp => (s.Is & 31) == reg,
            LowerOp.Move or LowerOp.Mr32 or LowerOp.Div or LowerOp.Rsqrt =>
                (s.Is & 31) == reg || (s.It & 31) == reg,
            LowerOp.Sqrt => (s.It & 31) == reg,
            _ => false,
        };
    }

    private static bool SlotWritesVi(in DecodedSlot s, int reg)
    {
        if (s.IsImm) return false;
        int target = reg & 15;
        if (target == 0) return false;
        return s.LowerOp switch
        {
            LowerOp.Ilw or LowerOp.Iaddiu or LowerOp.Isubiu or LowerOp.Fsand or LowerOp.Fsor or LowerOp.Fmeq or LowerOp.Fmand or LowerOp.Fmor or LowerOp.Fcget or LowerOp.Iaddi or LowerOp.Lqi or LowerOp.Lqd => (s.It & 15) == target || (s.LowerOp is LowerOp.Lqi or LowerOp.Lqd && (s.Is & 15) == target),
            LowerOp.Sqi or LowerOp.Sqd or LowerOp.Mtir or LowerOp.Ilwr or LowerOp.Xtop or LowerOp.Xitop => (s.It & 15) == target,
            LowerOp.Iadd or LowerOp.Isub or LowerOp.Iand or LowerOp.Ior => (s.Id & 15) == target,
            LowerOp.Fceq or LowerOp.Fcand or LowerOp.Fcor => target == 1,
            _ => false
        };
    }

    private static DecodedSlot DecodeSlot(byte[] microMem, int i)
    {
        int off = i * 8;
        uint lowerWord = BinaryPrimitives.ReadUInt32LittleEndian(microMem.AsSpan(off, 4));
        uint upperWord = BinaryPrimitives.ReadUInt32LittleEndian(microMem.AsSpan(off + 4, 4));

        var s = new DecodedSlot
        {
            Valid = true,
            IsImm = (upperWord & 0x80000000u) != 0,
            IsE = (upperWord & 0x40000000u) != 0
        };

        if (s.IsImm)
            s.LoiBits = lowerWord;

        if ((upperWord & 0x7FFFFFF) != 0x02FF)
        {
            s.Dest = (byte)((upperWord >> 21) & 0xF);
            s.Ft = (byte)((upperWord >> 16) & 0x1F);
            s.Fs = (byte)((upperWord >> 11) & 0x1F);
            s.Fd = (byte)((upperWord >> 6) & 0x1F);
            uint funct6 = upperWord & 0x3F;

            if (funct6 >= 0x3C)
            {
                uint redFunct = ((upperWord >> 4) & 0x7C) | (upperWord & 0x3);
                s.Bc = (byte)(upperWord & 0x3);
                s.UpperOp = redFunct switch
                {
                    0x00 or 0x01 or 0x02 or 0x03 => UpperOp.AddABc,
                    0x04 or 0x05 or 0x06 or 0x07 => UpperOp.SubABc,
                    0x08 or 0x09 or 0x0A or 0x0B => UpperOp.MaddABc,
                    0x0C or 0x0D or 0x0E or 0x0F => UpperOp.MsubABc,
                    0x10 => UpperOp.Itof0,
                    0x11 => UpperOp.Itof4,
                    0x12 => UpperOp.Itof12,
                    0x13 => UpperOp.Itof15,
                    0x14 => UpperOp.Ftoi0,
                    0x15 => UpperOp.Ftoi4,
                    0x16 => UpperOp.Ftoi12,
                    0x17 => UpperOp.Ftoi15,
                    0x18 or 0x19 or 0x1A or 0x1B => UpperOp.MulABc,
                    0x1C => UpperOp.MulAq,
                    0x1D => UpperOp.Abs,
                    0x1E => UpperOp.MulAi,
                    0x1F => UpperOp.Clip,
                    0x20 => UpperOp.AddAq,
                    0x21 => UpperOp.MaddAq,
                    0x22 => UpperOp.AddAi,
                    0x23 => UpperOp.MaddAi,
                    0x24 => UpperOp.SubAq,
                    0x25 => UpperOp.MsubAq,
                    0x26 => UpperOp.SubAi,
                    0x27 => UpperOp.MsubAi,
                    0x28 => UpperOp.AddA,
                    0x29 => UpperOp.MaddA,
                    0x2A => UpperOp.MulA,
                    0x2C => UpperOp.SubA,
                    0x2D => UpperOp.MsubA,
                    0x2E => UpperOp.Opmula,
                    _ => UpperOp.Unknown
                };
            }
            else
            {
                s.Bc = (byte)(funct6 & 0x3);
                s.UpperOp = funct6 switch
                {
                    0x00 or 0x01 or 0x02 or 0x03 => UpperOp.AddBc,
                    0x04 or 0x05 or 0x06 or 0x07 => UpperOp.SubBc,
                    0x08 or 0x09 or 0x0A or 0x0B => UpperOp.MaddBc,
                    0x0C or 0x0D or 0x0E or 0x0F => UpperOp.MsubBc,
                    0x10 or 0x11 or 0x12 or 0x13 => UpperOp.MaxBc,
                    0x14 or 0x15 or 0x16 or 0x17 => UpperOp.MinBc,
                    0x18 or 0x19 or 0x1A or 0x1B => UpperOp.MulBc,
                    0x1C => UpperOp.MulQ,
                    0x1D => UpperOp.MaxI,
                    0x1E => UpperOp.MulI,
                    0x1F => UpperOp.MinI,
                    0x20 => UpperOp.AddQ,
                    0x21 => UpperOp.MaddQ,
                    0x22 => UpperOp.AddI,
                    0x23 => UpperOp.MaddI,
                    0x24 => UpperOp.SubQ,
                    0x25 => UpperOp.MsubQ,
                    0x26 => UpperOp.SubI,
                    0x27 => UpperOp.MsubI,
                    0x28 => UpperOp.Add,
                    0x29 => UpperOp.Madd,
                    0x2A => UpperOp.Mul,
                    0x2B => UpperOp.Max,
                    0x2C => UpperOp.Sub,
                    0x2D => UpperOp.Msub,
                    0x2E => UpperOp.Opmsub,
                    0x2F => UpperOp.Min,
                    _ => UpperOp.Unknown
                };
            }

            if (s.UpperOp == UpperOp.Unknown)
            {
                s.Valid = false; // Abort entry tracing in entry regions
            }
        }

        if (!s.IsImm && lowerWord != 0x8000033C && lowerWord != 0x00000000)
        {
            uint funct7 = (lowerWord >> 25) & 0x7F;
            s.LowerDest = (byte)((lowerWord >> 21) & 0xF);
            s.It = (byte)((lowerWord >> 16) & 0x1F);
            s.Is = (byte)((lowerWord >> 11) & 0x1F);
            s.Id = (byte)((lowerWord >> 6) & 0x1F);
            int low11 = (int)(lowerWord & 0x7FF);
            if ((low11 & 0x400) != 0)
                low11 |= unchecked((int)0xFFFFF800);
            s.Imm11 = (short)low11;
            s.Uimm15 = (ushort)(((lowerWord >> 21) & 0xF) << 11 | (lowerWord & 0x7FF));
            s.Imm24 = lowerWord & 0xFFFFFF;

            if (funct7 is >= 0x20 and <= 0x2F)
            {
                s.BranchTargetSlot = (ushort)((i + 1 + low11) & 2047);
                s.BranchOp = funct7 switch
                {
                    0x20 => BranchOp.B,
                    0x21 => BranchOp.Bal,
                    0x24 => BranchOp.Jr,
                    0x25 => BranchOp.Jalr,
                    0x28 => BranchOp.Ibeq,
                    0x29 => BranchOp.Ibne,
                    0x2C => BranchOp.Ibltz,
                    0x2D => BranchOp.Ibgtz,
                    0x2E => BranchOp.Iblez,
                    0x2F => BranchOp.Ibgez,
                    _ => BranchOp.None
                };
            }
            else if (funct7 == 0x40)
            {
                uint funct6 = lowerWord & 0x3F;
                if (funct6 < 0x3C)
                {
                    int imm11 = s.Id;
                    if ((imm11 & 0x10) != 0)
                        imm11 |= unchecked((int)0xFFFFFFE0);
                    s.Imm11 = (short)imm11;

                    s.LowerOp = funct6 switch
                    {
                        0x30 => LowerOp.Iadd,
                        0x31 => LowerOp.Isub,
                        0x32 => LowerOp.Iaddi,
                        0x34 => LowerOp.Iand,
                        0x35 => LowerOp.Ior,
                        _ => LowerOp.Nop
                    };
                }
                else
                {
                    uint redFunct = ((lowerWord >> 4) & 0x7C) | (lowerWord & 0x3);
                    s.Fsf = (byte)((lowerWord >> 21) & 0x3);
                    s.Ftf = (byte)((lowerWord >> 23) & 0x3);
                    s.LowerOp = redFunct switch
                    {
                        0x30 => LowerOp.Move,
                        0x31 => LowerOp.Mr32,
                        0x34 => LowerOp.Lqi,
                        0x35 => LowerOp.Sqi,
                        0x36 => LowerOp.Lqd,
                        0x37 => LowerOp.Sqd,
                        0x38 => LowerOp.Div,
                        0x39 => LowerOp.Sqrt,
                        0x3A => LowerOp.Rsqrt,
                        0x3B => LowerOp.WaitQ,
                        0x3C => LowerOp.Mtir,
                        0x3D => LowerOp.Mfir,
                        0x3E => LowerOp.Ilwr,
                        0x3F => LowerOp.Iswr,
                        0x40 => LowerOp.Rnext,
                        0x41 => LowerOp.Rget,
                        0x42 => LowerOp.Rinit,
                        0x43 => LowerOp.Rxor,
                        0x64 => LowerOp.Mfp,
                        0x68 => LowerOp.Xtop,
                        0x69 => LowerOp.Xitop,
                        0x6C => LowerOp.Xgkick,
                        0x70 => LowerOp.Esadd,
                        0x71 => LowerOp.Ersadd,
                        0x72 => LowerOp.Eleng,
                        0x73 => LowerOp.Erleng,
                        0x74 => LowerOp.Eatanxy,
                        0x75 => LowerOp.Eatanxz,
                        0x76 => LowerOp.Esum,
                        0x78 => LowerOp.Esqrt,
                        0x79 => LowerOp.Ersqrt,
                        0x7A => LowerOp.Ercpr,
                        0x7B => LowerOp.WaitP,
                        0x7C => LowerOp.Esin,
                        0x7D => LowerOp.Eatan,
                        0x7E => LowerOp.Eexp,
                        _ => LowerOp.Nop
                    };
                }
            }
            else
            {
                s.LowerOp = funct7 switch
                {
                    0x00 => LowerOp.Lq,
                    0x01 => LowerOp.Sq,
                    0x04 => LowerOp.Ilw,
                    0x05 => LowerOp.Isw,
                    0x08 => LowerOp.Iaddiu,
                    0x09 => LowerOp.Isubiu,
                    0x10 => LowerOp.Fceq,
                    0x11 => LowerOp.Fcset,
                    0x12 => LowerOp.Fcand,
                    0x13 => LowerOp.Fcor,
                    0x15 => LowerOp.Fsset,
                    0x16 => LowerOp.Fsand,
                    0x17 => LowerOp.Fsor,
                    0x18 => LowerOp.Fmeq,
                    0x1A => LowerOp.Fmand,
                    0x1B => LowerOp.Fmor,
                    0x1C => LowerOp.Fcget,
                    _ => LowerOp.Nop
                };
            }
        }

        return s;
    }
}
