/*
 * Maps one JSON record onto typed properties through Newtonsoft attributes: a sequence number, an
 * object number, a name, 256 numbered string flags, eight reserved strings, two audit fields and
 * one more flag. CondGrpMemIds turns the numbered flags into a list of their numbers. It builds
 * each flag's property name as text and reads it through the string indexer, which finds the
 * property by reflection. The list is built on the first read and then kept, so it reflects the
 * flags only as they stood at that moment. The same indexer lets callers get or set any public
 * property by its exact C# name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    /// <summary>
    /// Newtonsoft matches JSON keys to the strings in the JsonProperty attributes, not to the C#
    /// names, so changing an attribute string changes the wire format. The C# names of the numbered
    /// flags matter too: CondGrpMemIds finds them by building those exact names, so renaming one
    /// drops its number from the list, and the indexer then throws.
    /// </summary>
    public class CondGrpMemDef
    {
        /// <summary>
        /// Declared as a non-nullable int, so a record whose JSON lacks this key keeps the default
        /// 0; unlike LastUpdatedDate it has no way to record that the value was absent.
        /// </summary>
        [JsonProperty("cond_grp_mem_seq")]
        public int CondGrpMemSeq { get; set; }

        /// <summary>
        /// Same handling as CondGrpMemSeq: a missing key leaves 0, which cannot be told apart from
        /// a real 0.
        /// </summary>
        [JsonProperty("obj_num")]
        public int ObjNum { get; set; }

        /// <summary>
        /// Plain string that stays null when the key is missing; CondGrpMemIds never reads it,
        /// because its name does not fit the numbered flag pattern.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// First of 256 numbered flags. Each is an unchecked string, but CondGrpMemIds counts a
        /// flag only when its value is exactly "T" under case-sensitive string equality, so "t", "T
        /// " and null all leave its number out. Numbers below 10 are padded to two digits (01 to
        /// 09), matching the name CondGrpMemIds builds for them.
        /// </summary>
        [JsonProperty("ob_cond_grp_01_mem")]
        public string ObCondGrp01Mem { get; set; }

        [JsonProperty("ob_cond_grp_02_mem")]
        public string ObCondGrp02Mem { get; set; }

        [JsonProperty("ob_cond_grp_03_mem")]
        public string ObCondGrp03Mem { get; set; }

        [JsonProperty("ob_cond_grp_04_mem")]
        public string ObCondGrp04Mem { get; set; }

        [JsonProperty("ob_cond_grp_05_mem")]
        public string ObCondGrp05Mem { get; set; }

        [JsonProperty("ob_cond_grp_06_mem")]
        public string ObCondGrp06Mem { get; set; }

        [JsonProperty("ob_cond_grp_07_mem")]
        public string ObCondGrp07Mem { get; set; }

        [JsonProperty("ob_cond_grp_08_mem")]
        public string ObCondGrp08Mem { get; set; }

        [JsonProperty("ob_cond_grp_09_mem")]
        public string ObCondGrp09Mem { get; set; }

        [JsonProperty("ob_cond_grp_10_mem")]
        public string ObCondGrp10Mem { get; set; }

        [JsonProperty("ob_cond_grp_11_mem")]
        public string ObCondGrp11Mem { get; set; }

        [JsonProperty("ob_cond_grp_12_mem")]
        public string ObCondGrp12Mem { get; set; }

        [JsonProperty("ob_cond_grp_13_mem")]
        public string ObCondGrp13Mem { get; set; }

        [JsonProperty("ob_cond_grp_14_mem")]
        public string ObCondGrp14Mem { get; set; }

        [JsonProperty("ob_cond_grp_15_mem")]
        public string ObCondGrp15Mem { get; set; }

        [JsonProperty("ob_cond_grp_16_mem")]
        public string ObCondGrp16Mem { get; set; }

        [JsonProperty("ob_cond_grp_17_mem")]
        public string ObCondGrp17Mem { get; set; }

        [JsonProperty("ob_cond_grp_18_mem")]
        public string ObCondGrp18Mem { get; set; }

        [JsonProperty("ob_cond_grp_19_mem")]
        public string ObCondGrp19Mem { get; set; }

        [JsonProperty("ob_cond_grp_20_mem")]
        public string ObCondGrp20Mem { get; set; }

        [JsonProperty("ob_cond_grp_21_mem")]
        public string ObCondGrp21Mem { get; set; }

        [JsonProperty("ob_cond_grp_22_mem")]
        public string ObCondGrp22Mem { get; set; }

        [JsonProperty("ob_cond_grp_23_mem")]
        public string ObCondGrp23Mem { get; set; }

        [JsonProperty("ob_cond_grp_24_mem")]
        public string ObCondGrp24Mem { get; set; }

        [JsonProperty("ob_cond_grp_25_mem")]
        public string ObCondGrp25Mem { get; set; }

        [JsonProperty("ob_cond_grp_26_mem")]
        public string ObCondGrp26Mem { get; set; }

        [JsonProperty("ob_cond_grp_27_mem")]
        public string ObCondGrp27Mem { get; set; }

        [JsonProperty("ob_cond_grp_28_mem")]
        public string ObCondGrp28Mem { get; set; }

        [JsonProperty("ob_cond_grp_29_mem")]
        public string ObCondGrp29Mem { get; set; }

        [JsonProperty("ob_cond_grp_30_mem")]
        public string ObCondGrp30Mem { get; set; }

        [JsonProperty("ob_cond_grp_31_mem")]
        public string ObCondGrp31Mem { get; set; }

        [JsonProperty("ob_cond_grp_32_mem")]
        public string ObCondGrp32Mem { get; set; }

        [JsonProperty("ob_cond_grp_33_mem")]
        public string ObCondGrp33Mem { get; set; }

        [JsonProperty("ob_cond_grp_34_mem")]
        public string ObCondGrp34Mem { get; set; }

        [JsonProperty("ob_cond_grp_35_mem")]
        public string ObCondGrp35Mem { get; set; }

        [JsonProperty("ob_cond_grp_36_mem")]
        public string ObCondGrp36Mem { get; set; }

        [JsonProperty("ob_cond_grp_37_mem")]
        public string ObCondGrp37Mem { get; set; }

        [JsonProperty("ob_cond_grp_38_mem")]
        public string ObCondGrp38Mem { get; set; }

        [JsonProperty("ob_cond_grp_39_mem")]
        public string ObCondGrp39Mem { get; set; }

        [JsonProperty("ob_cond_grp_40_mem")]
        public string ObCondGrp40Mem { get; set; }

        [JsonProperty("ob_cond_grp_41_mem")]
        public string ObCondGrp41Mem { get; set; }

        [JsonProperty("ob_cond_grp_42_mem")]
        public string ObCondGrp42Mem { get; set; }

        [JsonProperty("ob_cond_grp_43_mem")]
        public string ObCondGrp43Mem { get; set; }

        [JsonProperty("ob_cond_grp_44_mem")]
        public string ObCondGrp44Mem { get; set; }

        [JsonProperty("ob_cond_grp_45_mem")]
        public string ObCondGrp45Mem { get; set; }

        [JsonProperty("ob_cond_grp_46_mem")]
        public string ObCondGrp46Mem { get; set; }

        [JsonProperty("ob_cond_grp_47_mem")]
        public string ObCondGrp47Mem { get; set; }

        [JsonProperty("ob_cond_grp_48_mem")]
        public string ObCondGrp48Mem { get; set; }

        [JsonProperty("ob_cond_grp_49_mem")]
        public string ObCondGrp49Mem { get; set; }

        [JsonProperty("ob_cond_grp_50_mem")]
        public string ObCondGrp50Mem { get; set; }

        [JsonProperty("ob_cond_grp_51_mem")]
        public string ObCondGrp51Mem { get; set; }

        [JsonProperty("ob_cond_grp_52_mem")]
        public string ObCondGrp52Mem { get; set; }

        [JsonProperty("ob_cond_grp_53_mem")]
        public string ObCondGrp53Mem { get; set; }

        [JsonProperty("ob_cond_grp_54_mem")]
        public string ObCondGrp54Mem { get; set; }

        [JsonProperty("ob_cond_grp_55_mem")]
        public string ObCondGrp55Mem { get; set; }

        [JsonProperty("ob_cond_grp_56_mem")]
        public string ObCondGrp56Mem { get; set; }

        [JsonProperty("ob_cond_grp_57_mem")]
        public string ObCondGrp57Mem { get; set; }

        [JsonProperty("ob_cond_grp_58_mem")]
        public string ObCondGrp58Mem { get; set; }

        [JsonProperty("ob_cond_grp_59_mem")]
        public string ObCondGrp59Mem { get; set; }

        [JsonProperty("ob_cond_grp_60_mem")]
        public string ObCondGrp60Mem { get; set; }

        [JsonProperty("ob_cond_grp_61_mem")]
        public string ObCondGrp61Mem { get; set; }

        [JsonProperty("ob_cond_grp_62_mem")]
        public string ObCondGrp62Mem { get; set; }

        [JsonProperty("ob_cond_grp_63_mem")]
        public string ObCondGrp63Mem { get; set; }

        [JsonProperty("ob_cond_grp_64_mem")]
        public string ObCondGrp64Mem { get; set; }

        /// <summary>
        /// The eight reserved strings pass through JSON unchanged and nothing in this class reads
        /// them; their names fall outside the pattern CondGrpMemIds builds, so their values never
        /// affect that list.
        /// </summary>
        [JsonProperty("ob_rsvd01")]
        public string ObRsvd01 { get; set; }

        [JsonProperty("ob_rsvd02")]
        public string ObRsvd02 { get; set; }

        [JsonProperty("ob_rsvd03")]
        public string ObRsvd03 { get; set; }

        [JsonProperty("ob_rsvd04")]
        public string ObRsvd04 { get; set; }

        [JsonProperty("ob_rsvd05")]
        public string ObRsvd05 { get; set; }

        [JsonProperty("ob_rsvd06")]
        public string ObRsvd06 { get; set; }

        [JsonProperty("ob_rsvd07")]
        public string ObRsvd07 { get; set; }

        [JsonProperty("ob_rsvd08")]
        public string ObRsvd08 { get; set; }

        /// <summary>
        /// An int like the other numeric fields, so an absent key leaves 0.
        /// </summary>
        [JsonProperty("last_updated_by")]
        public int LastUpdatedBy { get; set; }

        /// <summary>
        /// Nullable, so a record with no date, or with a JSON null, gives null here rather than
        /// DateTime.MinValue; callers must check HasValue before using it.
        /// </summary>
        [JsonProperty("last_updated_date")]
        public DateTime? LastUpdatedDate { get; set; }

        /// <summary>
        /// Flags 65 through 256 are declared after the audit fields, apart from 1 to 64.
        /// CondGrpMemIds looks each one up by its built name, not by its place in the class, so
        /// this placement does not change the list, which stays in ascending number order.
        /// </summary>
        [JsonProperty("ob_cond_grp_65_mem")]
        public string ObCondGrp65Mem { get; set; }

        [JsonProperty("ob_cond_grp_66_mem")]
        public string ObCondGrp66Mem { get; set; }

        [JsonProperty("ob_cond_grp_67_mem")]
        public string ObCondGrp67Mem { get; set; }

        [JsonProperty("ob_cond_grp_68_mem")]
        public string ObCondGrp68Mem { get; set; }

        [JsonProperty("ob_cond_grp_69_mem")]
        public string ObCondGrp69Mem { get; set; }

        [JsonProperty("ob_cond_grp_70_mem")]
        public string ObCondGrp70Mem { get; set; }

        [JsonProperty("ob_cond_grp_71_mem")]
        public string ObCondGrp71Mem { get; set; }

        [JsonProperty("ob_cond_grp_72_mem")]
        public string ObCondGrp72Mem { get; set; }

        [JsonProperty("ob_cond_grp_73_mem")]
        public string ObCondGrp73Mem { get; set; }

        [JsonProperty("ob_cond_grp_74_mem")]
        public string ObCondGrp74Mem { get; set; }

        [JsonProperty("ob_cond_grp_75_mem")]
        public string ObCondGrp75Mem { get; set; }

        [JsonProperty("ob_cond_grp_76_mem")]
        public string ObCondGrp76Mem { get; set; }

        [JsonProperty("ob_cond_grp_77_mem")]
        public string ObCondGrp77Mem { get; set; }

        [JsonProperty("ob_cond_grp_78_mem")]
        public string ObCondGrp78Mem { get; set; }

        [JsonProperty("ob_cond_grp_79_mem")]
        public string ObCondGrp79Mem { get; set; }

        [JsonProperty("ob_cond_grp_80_mem")]
        public string ObCondGrp80Mem { get; set; }

        [JsonProperty("ob_cond_grp_81_mem")]
        public string ObCondGrp81Mem { get; set; }

        [JsonProperty("ob_cond_grp_82_mem")]
        public string ObCondGrp82Mem { get; set; }

        [JsonProperty("ob_cond_grp_83_mem")]
        public string ObCondGrp83Mem { get; set; }

        [JsonProperty("ob_cond_grp_84_mem")]
        public string ObCondGrp84Mem { get; set; }

        [JsonProperty("ob_cond_grp_85_mem")]
        public string ObCondGrp85Mem { get; set; }

        [JsonProperty("ob_cond_grp_86_mem")]
        public string ObCondGrp86Mem { get; set; }

        [JsonProperty("ob_cond_grp_87_mem")]
        public string ObCondGrp87Mem { get; set; }

        [JsonProperty("ob_cond_grp_88_mem")]
        public string ObCondGrp88Mem { get; set; }

        [JsonProperty("ob_cond_grp_89_mem")]
        public string ObCondGrp89Mem { get; set; }

        [JsonProperty("ob_cond_grp_90_mem")]
        public string ObCondGrp90Mem { get; set; }

        [JsonProperty("ob_cond_grp_91_mem")]
        public string ObCondGrp91Mem { get; set; }

        [JsonProperty("ob_cond_grp_92_mem")]
        public string ObCondGrp92Mem { get; set; }

        [JsonProperty("ob_cond_grp_93_mem")]
        public string ObCondGrp93Mem { get; set; }

        [JsonProperty("ob_cond_grp_94_mem")]
        public string ObCondGrp94Mem { get; set; }

        [JsonProperty("ob_cond_grp_95_mem")]
        public string ObCondGrp95Mem { get; set; }

        [JsonProperty("ob_cond_grp_96_mem")]
        public string ObCondGrp96Mem { get; set; }

        [JsonProperty("ob_cond_grp_97_mem")]
        public string ObCondGrp97Mem { get; set; }

        [JsonProperty("ob_cond_grp_98_mem")]
        public string ObCondGrp98Mem { get; set; }

        [JsonProperty("ob_cond_grp_99_mem")]
        public string ObCondGrp99Mem { get; set; }

        /// <summary>
        /// From 100 up the name has three digits and no extra padding: number 100 gives
        /// "ObCondGrp100Mem". The builder adds a leading zero only below 10, so a form like
        /// ObCondGrp0100Mem would never be looked up.
        /// </summary>
        [JsonProperty("ob_cond_grp_100_mem")]
        public string ObCondGrp100Mem { get; set; }

        [JsonProperty("ob_cond_grp_101_mem")]
        public string ObCondGrp101Mem { get; set; }

        [JsonProperty("ob_cond_grp_102_mem")]
        public string ObCondGrp102Mem { get; set; }

        [JsonProperty("ob_cond_grp_103_mem")]
        public string ObCondGrp103Mem { get; set; }

        [JsonProperty("ob_cond_grp_104_mem")]
        public string ObCondGrp104Mem { get; set; }

        [JsonProperty("ob_cond_grp_105_mem")]
        public string ObCondGrp105Mem { get; set; }

        [JsonProperty("ob_cond_grp_106_mem")]
        public string ObCondGrp106Mem { get; set; }

        [JsonProperty("ob_cond_grp_107_mem")]
        public string ObCondGrp107Mem { get; set; }

        [JsonProperty("ob_cond_grp_108_mem")]
        public string ObCondGrp108Mem { get; set; }

        [JsonProperty("ob_cond_grp_109_mem")]
        public string ObCondGrp109Mem { get; set; }

        [JsonProperty("ob_cond_grp_110_mem")]
        public string ObCondGrp110Mem { get; set; }

        [JsonProperty("ob_cond_grp_111_mem")]
        public string ObCondGrp111Mem { get; set; }

        [JsonProperty("ob_cond_grp_112_mem")]
        public string ObCondGrp112Mem { get; set; }

        [JsonProperty("ob_cond_grp_113_mem")]
        public string ObCondGrp113Mem { get; set; }

        [JsonProperty("ob_cond_grp_114_mem")]
        public string ObCondGrp114Mem { get; set; }

        [JsonProperty("ob_cond_grp_115_mem")]
        public string ObCondGrp115Mem { get; set; }

        [JsonProperty("ob_cond_grp_116_mem")]
        public string ObCondGrp116Mem { get; set; }

        [JsonProperty("ob_cond_grp_117_mem")]
        public string ObCondGrp117Mem { get; set; }

        [JsonProperty("ob_cond_grp_118_mem")]
        public string ObCondGrp118Mem { get; set; }

        [JsonProperty("ob_cond_grp_119_mem")]
        public string ObCondGrp119Mem { get; set; }

        [JsonProperty("ob_cond_grp_120_mem")]
        public string ObCondGrp120Mem { get; set; }

        [JsonProperty("ob_cond_grp_121_mem")]
        public string ObCondGrp121Mem { get; set; }

        [JsonProperty("ob_cond_grp_122_mem")]
        public string ObCondGrp122Mem { get; set; }

        [JsonProperty("ob_cond_grp_123_mem")]
        public string ObCondGrp123Mem { get; set; }

        [JsonProperty("ob_cond_grp_124_mem")]
        public string ObCondGrp124Mem { get; set; }

        [JsonProperty("ob_cond_grp_125_mem")]
        public string ObCondGrp125Mem { get; set; }

        [JsonProperty("ob_cond_grp_126_mem")]
        public string ObCondGrp126Mem { get; set; }

        [JsonProperty("ob_cond_grp_127_mem")]
        public string ObCondGrp127Mem { get; set; }

        [JsonProperty("ob_cond_grp_128_mem")]
        public string ObCondGrp128Mem { get; set; }

        [JsonProperty("ob_cond_grp_129_mem")]
        public string ObCondGrp129Mem { get; set; }

        [JsonProperty("ob_cond_grp_130_mem")]
        public string ObCondGrp130Mem { get; set; }

        [JsonProperty("ob_cond_grp_131_mem")]
        public string ObCondGrp131Mem { get; set; }

        [JsonProperty("ob_cond_grp_132_mem")]
        public string ObCondGrp132Mem { get; set; }

        [JsonProperty("ob_cond_grp_133_mem")]
        public string ObCondGrp133Mem { get; set; }

        [JsonProperty("ob_cond_grp_134_mem")]
        public string ObCondGrp134Mem { get; set; }

        [JsonProperty("ob_cond_grp_135_mem")]
        public string ObCondGrp135Mem { get; set; }

        [JsonProperty("ob_cond_grp_136_mem")]
        public string ObCondGrp136Mem { get; set; }

        [JsonProperty("ob_cond_grp_137_mem")]
        public string ObCondGrp137Mem { get; set; }

        [JsonProperty("ob_cond_grp_138_mem")]
        public string ObCondGrp138Mem { get; set; }

        [JsonProperty("ob_cond_grp_139_mem")]
        public string ObCondGrp139Mem { get; set; }

        [JsonProperty("ob_cond_grp_140_mem")]
        public string ObCondGrp140Mem { get; set; }

        [JsonProperty("ob_cond_grp_141_mem")]
        public string ObCondGrp141Mem { get; set; }

        [JsonProperty("ob_cond_grp_142_mem")]
        public string ObCondGrp142Mem { get; set; }

        [JsonProperty("ob_cond_grp_143_mem")]
        public string ObCondGrp143Mem { get; set; }

        [JsonProperty("ob_cond_grp_144_mem")]
        public string ObCondGrp144Mem { get; set; }

        [JsonProperty("ob_cond_grp_145_mem")]
        public string ObCondGrp145Mem { get; set; }

        [JsonProperty("ob_cond_grp_146_mem")]
        public string ObCondGrp146Mem { get; set; }

        [JsonProperty("ob_cond_grp_147_mem")]
        public string ObCondGrp147Mem { get; set; }

        [JsonProperty("ob_cond_grp_148_mem")]
        public string ObCondGrp148Mem { get; set; }

        [JsonProperty("ob_cond_grp_149_mem")]
        public string ObCondGrp149Mem { get; set; }

        [JsonProperty("ob_cond_grp_150_mem")]
        public string ObCondGrp150Mem { get; set; }

        [JsonProperty("ob_cond_grp_151_mem")]
        public string ObCondGrp151Mem { get; set; }

        [JsonProperty("ob_cond_grp_152_mem")]
        public string ObCondGrp152Mem { get; set; }

        [JsonProperty("ob_cond_grp_153_mem")]
        public string ObCondGrp153Mem { get; set; }

        [JsonProperty("ob_cond_grp_154_mem")]
        public string ObCondGrp154Mem { get; set; }

        [JsonProperty("ob_cond_grp_155_mem")]
        public string ObCondGrp155Mem { get; set; }

        [JsonProperty("ob_cond_grp_156_mem")]
        public string ObCondGrp156Mem { get; set; }

        [JsonProperty("ob_cond_grp_157_mem")]
        public string ObCondGrp157Mem { get; set; }

        [JsonProperty("ob_cond_grp_158_mem")]
        public string ObCondGrp158Mem { get; set; }

        [JsonProperty("ob_cond_grp_159_mem")]
        public string ObCondGrp159Mem { get; set; }

        [JsonProperty("ob_cond_grp_160_mem")]
        public string ObCondGrp160Mem { get; set; }

        [JsonProperty("ob_cond_grp_161_mem")]
        public string ObCondGrp161Mem { get; set; }

        [JsonProperty("ob_cond_grp_162_mem")]
        public string ObCondGrp162Mem { get; set; }

        [JsonProperty("ob_cond_grp_163_mem")]
        public string ObCondGrp163Mem { get; set; }

        [JsonProperty("ob_cond_grp_164_mem")]
        public string ObCondGrp164Mem { get; set; }

        [JsonProperty("ob_cond_grp_165_mem")]
        public string ObCondGrp165Mem { get; set; }

        [JsonProperty("ob_cond_grp_166_mem")]
        public string ObCondGrp166Mem { get; set; }

        [JsonProperty("ob_cond_grp_167_mem")]
        public string ObCondGrp167Mem { get; set; }

        [JsonProperty("ob_cond_grp_168_mem")]
        public string ObCondGrp168Mem { get; set; }

        [JsonProperty("ob_cond_grp_169_mem")]
        public string ObCondGrp169Mem { get; set; }

        [JsonProperty("ob_cond_grp_170_mem")]
        public string ObCondGrp170Mem { get; set; }

        [JsonProperty("ob_cond_grp_171_mem")]
        public string ObCondGrp171Mem { get; set; }

        [JsonProperty("ob_cond_grp_172_mem")]
        public string ObCondGrp172Mem { get; set; }

        [JsonProperty("ob_cond_grp_173_mem")]
        public string ObCondGrp173Mem { get; set; }

        [JsonProperty("ob_cond_grp_174_mem")]
        public string ObCondGrp174Mem { get; set; }

        [JsonProperty("ob_cond_grp_175_mem")]
        public string ObCondGrp175Mem { get; set; }

        [JsonProperty("ob_cond_grp_176_mem")]
        public string ObCondGrp176Mem { get; set; }

        [JsonProperty("ob_cond_grp_177_mem")]
        public string ObCondGrp177Mem { get; set; }

        [JsonProperty("ob_cond_grp_178_mem")]
        public string ObCondGrp178Mem { get; set; }

        [JsonProperty("ob_cond_grp_179_mem")]
        public string ObCondGrp179Mem { get; set; }

        [JsonProperty("ob_cond_grp_180_mem")]
        public string ObCondGrp180Mem { get; set; }

        [JsonProperty("ob_cond_grp_181_mem")]
        public string ObCondGrp181Mem { get; set; }

        [JsonProperty("ob_cond_grp_182_mem")]
        public string ObCondGrp182Mem { get; set; }

        [JsonProperty("ob_cond_grp_183_mem")]
        public string ObCondGrp183Mem { get; set; }

        [JsonProperty("ob_cond_grp_184_mem")]
        public string ObCondGrp184Mem { get; set; }

        [JsonProperty("ob_cond_grp_185_mem")]
        public string ObCondGrp185Mem { get; set; }

        [JsonProperty("ob_cond_grp_186_mem")]
        public string ObCondGrp186Mem { get; set; }

        [JsonProperty("ob_cond_grp_187_mem")]
        public string ObCondGrp187Mem { get; set; }

        [JsonProperty("ob_cond_grp_188_mem")]
        public string ObCondGrp188Mem { get; set; }

        [JsonProperty("ob_cond_grp_189_mem")]
        public string ObCondGrp189Mem { get; set; }

        [JsonProperty("ob_cond_grp_190_mem")]
        public string ObCondGrp190Mem { get; set; }

        [JsonProperty("ob_cond_grp_191_mem")]
        public string ObCondGrp191Mem { get; set; }

        [JsonProperty("ob_cond_grp_192_mem")]
        public string ObCondGrp192Mem { get; set; }

        [JsonProperty("ob_cond_grp_193_mem")]
        public string ObCondGrp193Mem { get; set; }

        [JsonProperty("ob_cond_grp_194_mem")]
        public string ObCondGrp194Mem { get; set; }

        [JsonProperty("ob_cond_grp_195_mem")]
        public string ObCondGrp195Mem { get; set; }

        [JsonProperty("ob_cond_grp_196_mem")]
        public string ObCondGrp196Mem { get; set; }

        [JsonProperty("ob_cond_grp_197_mem")]
        public string ObCondGrp197Mem { get; set; }

        [JsonProperty("ob_cond_grp_198_mem")]
        public string ObCondGrp198Mem { get; set; }

        [JsonProperty("ob_cond_grp_199_mem")]
        public string ObCondGrp199Mem { get; set; }

        [JsonProperty("ob_cond_grp_200_mem")]
        public string ObCondGrp200Mem { get; set; }

        [JsonProperty("ob_cond_grp_201_mem")]
        public string ObCondGrp201Mem { get; set; }

        [JsonProperty("ob_cond_grp_202_mem")]
        public string ObCondGrp202Mem { get; set; }

        [JsonProperty("ob_cond_grp_203_mem")]
        public string ObCondGrp203Mem { get; set; }

        [JsonProperty("ob_cond_grp_204_mem")]
        public string ObCondGrp204Mem { get; set; }

        [JsonProperty("ob_cond_grp_205_mem")]
        public string ObCondGrp205Mem { get; set; }

        [JsonProperty("ob_cond_grp_206_mem")]
        public string ObCondGrp206Mem { get; set; }

        [JsonProperty("ob_cond_grp_207_mem")]
        public string ObCondGrp207Mem { get; set; }

        [JsonProperty("ob_cond_grp_208_mem")]
        public string ObCondGrp208Mem { get; set; }

        [JsonProperty("ob_cond_grp_209_mem")]
        public string ObCondGrp209Mem { get; set; }

        [JsonProperty("ob_cond_grp_210_mem")]
        public string ObCondGrp210Mem { get; set; }

        [JsonProperty("ob_cond_grp_211_mem")]
        public string ObCondGrp211Mem { get; set; }

        [JsonProperty("ob_cond_grp_212_mem")]
        public string ObCondGrp212Mem { get; set; }

        [JsonProperty("ob_cond_grp_213_mem")]
        public string ObCondGrp213Mem { get; set; }

        [JsonProperty("ob_cond_grp_214_mem")]
        public string ObCondGrp214Mem { get; set; }

        [JsonProperty("ob_cond_grp_215_mem")]
        public string ObCondGrp215Mem { get; set; }

        [JsonProperty("ob_cond_grp_216_mem")]
        public string ObCondGrp216Mem { get; set; }

        [JsonProperty("ob_cond_grp_217_mem")]
        public string ObCondGrp217Mem { get; set; }

        [JsonProperty("ob_cond_grp_218_mem")]
        public string ObCondGrp218Mem { get; set; }

        [JsonProperty("ob_cond_grp_219_mem")]
        public string ObCondGrp219Mem { get; set; }

        [JsonProperty("ob_cond_grp_220_mem")]
        public string ObCondGrp220Mem { get; set; }

        [JsonProperty("ob_cond_grp_221_mem")]
        public string ObCondGrp221Mem { get; set; }

        [JsonProperty("ob_cond_grp_222_mem")]
        public string ObCondGrp222Mem { get; set; }

        [JsonProperty("ob_cond_grp_223_mem")]
        public string ObCondGrp223Mem { get; set; }

        [JsonProperty("ob_cond_grp_224_mem")]
        public string ObCondGrp224Mem { get; set; }

        [JsonProperty("ob_cond_grp_225_mem")]
        public string ObCondGrp225Mem { get; set; }

        [JsonProperty("ob_cond_grp_226_mem")]
        public string ObCondGrp226Mem { get; set; }

        [JsonProperty("ob_cond_grp_227_mem")]
        public string ObCondGrp227Mem { get; set; }

        [JsonProperty("ob_cond_grp_228_mem")]
        public string ObCondGrp228Mem { get; set; }

        [JsonProperty("ob_cond_grp_229_mem")]
        public string ObCondGrp229Mem { get; set; }

        [JsonProperty("ob_cond_grp_230_mem")]
        public string ObCondGrp230Mem { get; set; }

        [JsonProperty("ob_cond_grp_231_mem")]
        public string ObCondGrp231Mem { get; set; }

        [JsonProperty("ob_cond_grp_232_mem")]
        public string ObCondGrp232Mem { get; set; }

        [JsonProperty("ob_cond_grp_233_mem")]
        public string ObCondGrp233Mem { get; set; }

        [JsonProperty("ob_cond_grp_234_mem")]
        public string ObCondGrp234Mem { get; set; }

        [JsonProperty("ob_cond_grp_235_mem")]
        public string ObCondGrp235Mem { get; set; }

        [JsonProperty("ob_cond_grp_236_mem")]
        public string ObCondGrp236Mem { get; set; }

        [JsonProperty("ob_cond_grp_237_mem")]
        public string ObCondGrp237Mem { get; set; }

        [JsonProperty("ob_cond_grp_238_mem")]
        public string ObCondGrp238Mem { get; set; }

        [JsonProperty("ob_cond_grp_239_mem")]
        public string ObCondGrp239Mem { get; set; }

        [JsonProperty("ob_cond_grp_240_mem")]
        public string ObCondGrp240Mem { get; set; }

        [JsonProperty("ob_cond_grp_241_mem")]
        public string ObCondGrp241Mem { get; set; }

        [JsonProperty("ob_cond_grp_242_mem")]
        public string ObCondGrp242Mem { get; set; }

        [JsonProperty("ob_cond_grp_243_mem")]
        public string ObCondGrp243Mem { get; set; }

        [JsonProperty("ob_cond_grp_244_mem")]
        public string ObCondGrp244Mem { get; set; }

        [JsonProperty("ob_cond_grp_245_mem")]
        public string ObCondGrp245Mem { get; set; }

        [JsonProperty("ob_cond_grp_246_mem")]
        public string ObCondGrp246Mem { get; set; }

        [JsonProperty("ob_cond_grp_247_mem")]
        public string ObCondGrp247Mem { get; set; }

        [JsonProperty("ob_cond_grp_248_mem")]
        public string ObCondGrp248Mem { get; set; }

        [JsonProperty("ob_cond_grp_249_mem")]
        public string ObCondGrp249Mem { get; set; }

        [JsonProperty("ob_cond_grp_250_mem")]
        public string ObCondGrp250Mem { get; set; }

        [JsonProperty("ob_cond_grp_251_mem")]
        public string ObCondGrp251Mem { get; set; }

        [JsonProperty("ob_cond_grp_252_mem")]
        public string ObCondGrp252Mem { get; set; }

        [JsonProperty("ob_cond_grp_253_mem")]
        public string ObCondGrp253Mem { get; set; }

        [JsonProperty("ob_cond_grp_254_mem")]
        public string ObCondGrp254Mem { get; set; }

        [JsonProperty("ob_cond_grp_255_mem")]
        public string ObCondGrp255Mem { get; set; }

        /// <summary>
        /// 256 is the highest number the lookup visits, because Enumerable.Range(0, 256) yields 0
        /// to 255 and one is added. A flag numbered 257 would still be read and written through
        /// JSON, but it would not appear in CondGrpMemIds unless the range count were raised as
        /// well.
        /// </summary>
        [JsonProperty("ob_cond_grp_256_mem")]
        public string ObCondGrp256Mem { get; set; }

        /// <summary>
        /// This flag is outside the numbered pattern, so CondGrpMemIds ignores it even when it
        /// holds "T".
        /// </summary>
        [JsonProperty("ob_allow_substitute")]
        public string ObAllowSubstitute { get; set; }

        /// <summary>
        /// Cache behind CondGrpMemIds, where null means not yet computed. Nothing in this class
        /// resets it once it is set, so flag changes made after the first read, whether through the
        /// properties or through the indexer setter, do not appear in the list.
        /// </summary>
        private List<int> condGrpMemIds;

        /// <summary>
        /// Returns the 1-based numbers of all flags whose value is exactly "T", in ascending order.
        /// For example, with ObCondGrp03Mem = "T", ObCondGrp120Mem = "T" and every other flag null
        /// or "F", the result is [3, 120]. With no flag set it is an empty list, not null. Each
        /// read returns the same list instance, so a caller that adds or removes items changes what
        /// later callers see.
        /// </summary>
        public List<int> CondGrpMemIds
        {
            get
            {
                // The first read does 256 reflection lookups and stores the result; later reads
                // skip straight to the return.
                if (condGrpMemIds == null)
                {
                    // Range yields i = 0 to 255, and the lambda's second parameter, iter, is the
                    // element index, which equals i here, so num runs from 1 to 256. For iter = 4,
                    // num is 5, which passes the test 5 < 10 and is padded to "05", giving
                    // "ObCondGrp05Mem". For iter = 63, num 64 is not below 10 and gives
                    // "ObCondGrp64Mem". Every built name must match a declared property, because a
                    // miss would make the indexer throw and fail the whole getter. A null flag
                    // becomes null through ?. and is dropped by the "T" filter, so only the
                    // numbers of matching flags reach ToList.
                    condGrpMemIds = Enumerable.Range(0, 256)
                            .Select((i, iter) => new {
                                num = iter+1,
                                name = $"ObCondGrp" + ((iter+1)<10?$"0{(iter+1)}" : (iter + 1).ToString()) +"Mem" })
                                .Select(a => new {
                                    index = a.num,
                                    value = this[a.name]?.ToString()
                                }).Where(a=>a.value == "T")
                                .Select(a=>a.index).ToList();
                }
                // The cached instance is returned as is, with no copy.
                return condGrpMemIds;
            }
        }

        /// <summary>
        /// String indexer over the object's public properties; CondGrpMemIds uses it to read flags
        /// by built name. GetType() returns the runtime type, so on a derived class the indexer
        /// also sees properties that the subclass adds.
        /// </summary>
        public object this[string propertyName]
        {
            // Type.GetProperty(string) matches public properties by exact, case-sensitive name. On
            // no match it returns null, and the GetValue call then throws NullReferenceException.
            // The value comes back boxed as object, so for ObjNum the caller gets a boxed int and
            // must cast it.
            get { return this.GetType().GetProperty(propertyName).GetValue(this, null); }
            // SetValue needs a value the property's type can accept. Setting "ObjNum" takes a
            // boxed int, and passing the string "5" throws ArgumentException instead of converting
            // it. Setting a numbered flag here does not refresh CondGrpMemIds once that list has
            // been built.
            set { this.GetType().GetProperty(propertyName).SetValue(this, value, null); }
        }
    }
}
