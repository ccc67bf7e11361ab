/*
 * Declares three public enums of device models, and every member carries a DeviceInfo attribute
 * whose ID property is set to a fixed string. No member is given an explicit value, so in each
 * enum the underlying int values start at 0 and follow declaration order. The ID strings are the
 * only data attached to each member. An int value means something only together with its enum
 * type: 0 is SC_A0400_IV, L7EC_400ST3_COE or CL3_EC507_COE depending on which enum it belongs to.
 */
namespace AlmeTra.DeviceInterface.Public
{
    using System.CodeDom.Compiler;
    using System.CodeDom;

    /// <summary>
    /// Holds 107 members in six blank-line separated blocks, numbered 0 to 106 by position.
    /// Inserting, removing or reordering a member renumbers every member after it, so any stored
    /// int form of these values would then name a different model. Appending after the last member
    /// keeps existing numbers unchanged.
    /// </summary>
    public enum RXECDevice
    {
        /// <summary>
        /// First member, so its implicit value is 0. This block runs to SC_0016_R at 19. Each of
        /// its IDs has four underscore-separated segments, and all of them share the same third and
        /// last segments.
        /// </summary>
        [DeviceInfo(ID = "4321_71000025_0_61400015")]
        SC_A0400_IV,
        [DeviceInfo(ID = "4321_71000205_0_61400015")]
        SC_A0004_IV,
        [DeviceInfo(ID = "4321_71100025_0_61400015")]
        SC_1600,
        [DeviceInfo(ID = "4321_71100045_0_61400015")]
        SC_3200,
        [DeviceInfo(ID = "4321_71100115_0_61400015")]
        SC_0808_N,
        [DeviceInfo(ID = "4321_71100205_0_61400015")]
        SC_0016_N,
        [DeviceInfo(ID = "4321_71100225_0_61400015")]
        SC_1616_N,
        [DeviceInfo(ID = "4321_71100405_0_61400015")]
        SC_0032_N,
        [DeviceInfo(ID = "4321_71101045_0_61400015")]
        SC_0032_1,
        [DeviceInfo(ID = "4321_71101405_0_61400015")]
        SC_0032_N_1,
        [DeviceInfo(ID = "4321_71102045_0_61400015")]
        SC_0032_2,
        [DeviceInfo(ID = "4321_71102405_0_61400015")]
        SC_0032_N_2,
        [DeviceInfo(ID = "4321_71110045_0_61400015")]
        SC_0032_P,
        [DeviceInfo(ID = "4321_71110205_0_61400015")]
        SC_0016_P,
        [DeviceInfo(ID = "4321_71110225_0_61400015")]
        SC_1616_P,
        [DeviceInfo(ID = "4321_71300025_0_61400015")]
        SC_E0200_S,
        [DeviceInfo(ID = "4321_71300125_0_61400015")]
        SC_E0200_D,
        [DeviceInfo(ID = "4321_71700045_0_61400015")]
        SC_T0400_TC,
        [DeviceInfo(ID = "4321_71800045_0_61400015")]
        SC_T0400_TR,
        [DeviceInfo(ID = "4321_71900205_0_61400015")]
        SC_0016_R,

        /// <summary>
        /// This block covers values 20 to 36 (17 members) and lacks some names found in the block
        /// above, for example PM_0808_N and PM_0032_P. Its IDs share a last segment that differs
        /// from the SC block's.
        /// </summary>
        [DeviceInfo(ID = "4321_61000025_0_61400005")]
        PM_A0400_IV,
        [DeviceInfo(ID = "4321_61000205_0_61400005")]
        PM_A0004_IV,
        [DeviceInfo(ID = "4321_61100025_0_61400005")]
        PM_1600,
        [DeviceInfo(ID = "4321_61100045_0_61400005")]
        PM_3200,
        [DeviceInfo(ID = "4321_61100205_0_61400005")]
        PM_0016_N,
        [DeviceInfo(ID = "4321_61100225_0_61400005")]
        PM_1616_N,
        [DeviceInfo(ID = "4321_61100405_0_61400005")]
        PM_0032_N,
        [DeviceInfo(ID = "4321_61101045_0_61400005")]
        PM_0032_1,
        [DeviceInfo(ID = "4321_61101405_0_61400005")]
        PM_0032_N_1,
        [DeviceInfo(ID = "4321_61102045_0_61400005")]
        PM_0032_2,
        [DeviceInfo(ID = "4321_61102405_0_61400005")]
        PM_0032_N_2,
        [DeviceInfo(ID = "4321_61110205_0_61400005")]
        PM_0016_P,
        [DeviceInfo(ID = "4321_61300025_0_61400005")]
        PM_E0200_S,
        [DeviceInfo(ID = "4321_61300125_0_61400005")]
        PM_E0200_D,
        [DeviceInfo(ID = "4321_61700045_0_61400005")]
        PM_T0400_TC,
        [DeviceInfo(ID = "4321_61800045_0_61400005")]
        PM_T0400_TR,
        [DeviceInfo(ID = "4321_61900205_0_61400005")]
        PM_0016_R,

        /// <summary>
        /// This block covers values 37 to 61 (25 members). Besides names that match the SC block,
        /// it adds R3_3232_N_1, R3_0008_R and the three entries at its end, and it also holds one
        /// member with an SC_ prefix.
        /// </summary>
        [DeviceInfo(ID = "4321_81000025_0_61400025")]
        R3_A0400_IV,
        [DeviceInfo(ID = "4321_81000205_0_61400025")]
        R3_A0004_IV,
        [DeviceInfo(ID = "4321_81100025_0_61400025")]
        R3_1600,
        [DeviceInfo(ID = "4321_81100045_0_61400025")]
        R3_3200,
        [DeviceInfo(ID = "4321_81100115_0_61400025")]
        R3_0808_N,
        [DeviceInfo(ID = "4321_81100205_0_61400025")]
        R3_0016_N,
        [DeviceInfo(ID = "4321_81100225_0_61400025")]
        R3_1616_N,
        [DeviceInfo(ID = "4321_81100405_0_61400025")]
        R3_0032_N,
        [DeviceInfo(ID = "4321_81101045_0_61400025")]
        R3_0032_1,
        [DeviceInfo(ID = "4321_81101405_0_61400025")]
        R3_0032_N_1,
        [DeviceInfo(ID = "4321_81102045_0_61400025")]
        R3_0032_2,
        [DeviceInfo(ID = "4321_81102405_0_61400025")]
        R3_0032_N_2,
        [DeviceInfo(ID = "4321_81110045_0_61400025")]
        R3_0032_P,
        [DeviceInfo(ID = "4321_81110205_0_61400025")]
        R3_0016_P,
        [DeviceInfo(ID = "4321_81110225_0_61400025")]
        R3_1616_P,
        /// <summary>
        /// R3_3232_N_1 is value 52. It sits after R3_1616_P rather than beside R3_0032_N_1, because
        /// its position, not its name, decides its number.
        /// </summary>
        [DeviceInfo(ID = "4321_81101445_0_61400025")]
        R3_3232_N_1,
        [DeviceInfo(ID = "4321_81300025_0_61400025")]
        R3_E0200_S,
        [DeviceInfo(ID = "4321_81300125_0_61400025")]
        R3_E0200_D,
        [DeviceInfo(ID = "4321_81700045_0_61400025")]
        R3_T0400_TC,
        [DeviceInfo(ID = "4321_81800045_0_61400025")]
        R3_T0400_TR,
        [DeviceInfo(ID = "4321_81900105_0_61400025")]
        R3_0008_R,
        [DeviceInfo(ID = "4321_81900205_0_61400025")]
        R3_0016_R,
        [DeviceInfo(ID = "4321_82000005_0_61400025")]
        R3_RS02_COM,
        /// <summary>
        /// Despite its SC_ prefix, SC_ComModule sits in the R3 block at value 60. Its ID matches
        /// R3_RS02_COM's in every segment except the third, which is AnalogIn instead of 0, so that
        /// one segment is all that tells the two apart.
        /// </summary>
        [DeviceInfo(ID = "4321_82000005_AnalogIn_61400025")]
        SC_ComModule,
        [DeviceInfo(ID = "4321_82100005_0_61400025")]
        R3_RS02_485,

        /// <summary>
        /// This block runs to R3V20_RS02_485 at 86: 25 members in the same order as the R3 block.
        /// Each R3V20 value is therefore its R3 counterpart's plus 25; for example, R3_0008_R is 57
        /// and R3V20_0008_R is 82. Its IDs end in the same last segment as the R3 block's.
        /// </summary>
        [DeviceInfo(ID = "4321_61000026_0_61400025")]
        R3V20_A0400_IV,
        [DeviceInfo(ID = "4321_61000206_0_61400025")]
        R3V20_A0004_IV,
        [DeviceInfo(ID = "4321_61100026_0_61400025")]
        R3V20_1600,
        [DeviceInfo(ID = "4321_61100046_0_61400025")]
        R3V20_3200,
        [DeviceInfo(ID = "4321_61100116_0_61400025")]
        R3V20_0808_N,
        [DeviceInfo(ID = "4321_61100206_0_61400025")]
        R3V20_0016_N,
        [DeviceInfo(ID = "4321_61100226_0_61400025")]
        R3V20_1616_N,
        [DeviceInfo(ID = "4321_61100406_0_61400025")]
        R3V20_0032_N,
        [DeviceInfo(ID = "4321_61101046_0_61400025")]
        R3V20_0032_1,
        [DeviceInfo(ID = "4321_61101406_0_61400025")]
        R3V20_0032_N_1,
        [DeviceInfo(ID = "4321_61102046_0_61400025")]
        R3V20_0032_2,
        [DeviceInfo(ID = "4321_61102406_0_61400025")]
        R3V20_0032_N_2,
        /// <summary>
        /// R3V20_0032_P (74) and R3V20_0016_P (75) keep the R3 block's order even though the second
        /// segments of their IDs descend here. This shows that declaration order, not the ID, fixes
        /// each value.
        /// </summary>
        [DeviceInfo(ID = "4321_61110406_0_61400025")]
        R3V20_0032_P,
        [DeviceInfo(ID = "4321_61110206_0_61400025")]
        R3V20_0016_P,
        [DeviceInfo(ID = "4321_61110226_0_61400025")]
        R3V20_1616_P,
        [DeviceInfo(ID = "4321_61101446_0_61400025")]
        R3V20_3232_N_1,
        [DeviceInfo(ID = "4321_61300026_0_61400025")]
        R3V20_E0200_S,
        [DeviceInfo(ID = "4321_61300126_0_61400025")]
        R3V20_E0200_D,
        [DeviceInfo(ID = "4321_61700046_0_61400025")]
        R3V20_T0400_TC,
        [DeviceInfo(ID = "4321_61800046_0_61400025")]
        R3V20_T0400_TR,
        [DeviceInfo(ID = "4321_61900106_0_61400025")]
        R3V20_0008_R,
        [DeviceInfo(ID = "4321_61900206_0_61400025")]
        R3V20_0016_R,
        [DeviceInfo(ID = "4321_62000006_0_61400025")]
        R3V20_RS02_COM,
        /// <summary>
        /// SCV20_ComModule is value 85. It pairs with R3V20_RS02_COM the same way SC_ComModule
        /// pairs with R3_RS02_COM: the two IDs differ only in the AnalogIn third segment.
        /// </summary>
        [DeviceInfo(ID = "4321_62000006_AnalogIn_61400025")]
        SCV20_ComModule,
        [DeviceInfo(ID = "4321_62100006_0_61400025")]
        R3V20_RS02_485,

        /// <summary>
        /// The ID format changes here. The RYEC entries, values 87 to 102, have one long segment
        /// after the 4321_ prefix instead of three more underscore-separated parts. Splitting an ID
        /// on underscores gives two parts for these entries and four for those above.
        /// </summary>
        [DeviceInfo(ID = "4321_4130012323051501")]
        RYEC_E0200_D,
        [DeviceInfo(ID = "4321_4130002323051501")]
        RYEC_E0200_S,
        [DeviceInfo(ID = "4321_4110002522121200")]
        RYEC_1600,
        [DeviceInfo(ID = "4321_4110004522121201")]
        RYEC_3200,
        [DeviceInfo(ID = "4321_4110020522121202")]
        RYEC_0016_N,
        [DeviceInfo(ID = "4321_4111020522121203")]
        RYEC_0016_P,
        [DeviceInfo(ID = "4321_4190020522121204")]
        RYEC_0016_R,
        [DeviceInfo(ID = "4321_4110040522121205")]
        RYEC_0032_N,
        [DeviceInfo(ID = "4321_4111040522121206")]
        RYEC_0032_P,
        [DeviceInfo(ID = "4321_4110011522121207")]
        RYEC_0808_N,
        [DeviceInfo(ID = "4321_4111011522121208")]
        RYEC_0808_P,
        [DeviceInfo(ID = "4321_4110022522121209")]
        RYEC_1616_N,
        /// <summary>
        /// This ID ends in the letter A, unlike the other RYEC IDs, so these segments are not all
        /// decimal digits.
        /// </summary>
        [DeviceInfo(ID = "4321_411102252212120A")]
        RYEC_1616_P,
        /// <summary>
        /// RYEC_A0400_IV is value 100. RYEC_A0402_IV, which follows it, has no SC, PM, R3 or R3V20
        /// counterpart, and neither does RYEC_0808_P.
        /// </summary>
        [DeviceInfo(ID = "4321_4130002324022701")]
        RYEC_A0400_IV,
        [DeviceInfo(ID = "4321_4130012324022701")]
        RYEC_A0402_IV,
        [DeviceInfo(ID = "4321_4130020324022701")]
        RYEC_A0004_IV,

        /// <summary>
        /// This final block holds values 103 to 106. These four names have no underscore suffix,
        /// and their IDs use the same single-segment form as the RYEC block.
        /// </summary>
        [DeviceInfo(ID = "4321_6140000521031810")]
        R2EC,
        [DeviceInfo(ID = "4321_6140001522092010")]
        R1EC,
        [DeviceInfo(ID = "4321_6140002523042401")]
        R3EC,
        /// <summary>
        /// R3ECV20 has the highest value, 106, so a member added after it becomes 107 without
        /// renumbering any existing member.
        /// </summary>
        [DeviceInfo(ID = "4321_6140002524060501")]
        R3ECV20,
    }

    /// <summary>
    /// Holds 77 members numbered 0 to 76 in five blocks. Every ID here has one segment after 4321_,
    /// and that segment ends in the same eight characters for all members, so only its leading part
    /// differs between models.
    /// </summary>
    public enum ServoDevice
    {
        /// <summary>
        /// Value 0, the same number as RXECDevice.SC_A0400_IV and StepperDevice.CL3_EC507_COE.
        /// Casting an int to the wrong enum type therefore gives a different model without any
        /// error.
        /// </summary>
        [DeviceInfo(ID = "4321_0000009A00000001")]
        L7EC_400ST3_COE,
        [DeviceInfo(ID = "4321_0000009B00000001")]
        L7EC_750ST3_COE,
        [DeviceInfo(ID = "4321_0000009C00000001")]
        L7EC_1000ST3_COE,
        [DeviceInfo(ID = "4321_0000009D00000001")]
        L7EC_1500ST3_COE,
        [DeviceInfo(ID = "4321_0000009E00000001")]
        L7EC_2000ST3_COE,
        [DeviceInfo(ID = "4321_0000009F00000001")]
        L7EC_3000ST3_COE,
        /// <summary>
        /// L7EC_4400ST3_COE, value 6, has a lower ID segment than the entry before it. The IDs are
        /// not sorted within the enum, so a member's position cannot be worked out from its ID.
        /// </summary>
        [DeviceInfo(ID = "4321_0000008C00000001")]
        L7EC_4400ST3_COE,
        [DeviceInfo(ID = "4321_0000008D00000001")]
        L7EC_5500ST3_COE,
        [DeviceInfo(ID = "4321_0000008E00000001")]
        L7EC_7500ST3_COE,
        /// <summary>
        /// This starts the run of L7EC entries without ST3, values 9 to 16.
        /// </summary>
        [DeviceInfo(ID = "4321_0000009000000001")]
        L7EC_100_COE,
        [DeviceInfo(ID = "4321_0000009100000001")]
        L7EC_200_COE,
        [DeviceInfo(ID = "4321_0000009200000001")]
        L7EC_400_COE,
        [DeviceInfo(ID = "4321_0000009300000001")]
        L7EC_750_COE,
        [DeviceInfo(ID = "4321_0000009400000001")]
        L7EC_1000_COE,
        [DeviceInfo(ID = "4321_0000009500000001")]
        L7EC_1500_COE,
        [DeviceInfo(ID = "4321_0000009600000001")]
        L7EC_2000_COE,
        [DeviceInfo(ID = "4321_0000009700000001")]
        L7EC_3000_COE,

        /// <summary>
        /// This block holds eight S_C entries, values 17 to 24.
        /// </summary>
        [DeviceInfo(ID = "4321_000000B000000001")]
        L7EC_100S_C_COE,
        [DeviceInfo(ID = "4321_000000B100000001")]
        L7EC_200S_C_COE,
        [DeviceInfo(ID = "4321_000000B200000001")]
        L7EC_400S_C_COE,
        [DeviceInfo(ID = "4321_000000B300000001")]
        L7EC_750S_C_COE,
        [DeviceInfo(ID = "4321_000000B400000001")]
        L7EC_1000S_C_COE,
        [DeviceInfo(ID = "4321_000000B500000001")]
        L7EC_1500S_C_COE,
        [DeviceInfo(ID = "4321_000000B600000001")]
        L7EC_2000S_C_COE,
        [DeviceInfo(ID = "4321_000000B700000001")]
        L7EC_3000S_C_COE,

        /// <summary>
        /// This block covers values 25 to 51. It mixes the L7EC F entries, every L8EC entry, and
        /// three single-name models at its end: L7N_COE (49), L6N_COE (50) and L5N_COE (51).
        /// </summary>
        [DeviceInfo(ID = "4321_000000B800000001")]
        L7EC_100F_COE,
        [DeviceInfo(ID = "4321_000000B900000001")]
        L7EC_200F_COE,
        [DeviceInfo(ID = "4321_000000BA00000001")]
        L7EC_400F_COE,
        [DeviceInfo(ID = "4321_000000BB00000001")]
        L7EC_750F_COE,
        [DeviceInfo(ID = "4321_000000BC00000001")]
        L7EC_1000F_COE,
        [DeviceInfo(ID = "4321_000000BD00000001")]
        L7EC_1500F_COE,
        [DeviceInfo(ID = "4321_000000BE00000001")]
        L7EC_2000F_COE,
        [DeviceInfo(ID = "4321_000000BF00000001")]
        L7EC_3000F_COE,
        [DeviceInfo(ID = "4321_000000C000000001")]
        L8EC_100_COE,
        [DeviceInfo(ID = "4321_000000C100000001")]
        L8EC_200_COE,
        [DeviceInfo(ID = "4321_000000C200000001")]
        L8EC_400_COE,
        [DeviceInfo(ID = "4321_000000C300000001")]
        L8EC_750_COE,
        [DeviceInfo(ID = "4321_000000C400000001")]
        L8EC_1000_COE,
        [DeviceInfo(ID = "4321_000000C500000001")]
        L8EC_1500_COE,
        [DeviceInfo(ID = "4321_000000C600000001")]
        L8EC_2000_COE,
        [DeviceInfo(ID = "4321_000000C700000001")]
        L8EC_3000_COE,
        [DeviceInfo(ID = "4321_000000C800000001")]
        L8EC_L003_COE,
        /// <summary>
        /// L8EC_L4D5_COE (42) and L7EC_L4D5_COE (65) share the L4D5 part of their names but are
        /// separate members with different IDs and values.
        /// </summary>
        [DeviceInfo(ID = "4321_000000C900000001")]
        L8EC_L4D5_COE,
        [DeviceInfo(ID = "4321_000000CA00000001")]
        L8EC_L006_COE,
        [DeviceInfo(ID = "4321_000000CB00000001")]
        L8EC_L008_COE,
        [DeviceInfo(ID = "4321_000000CC00000001")]
        L8EC_L013_COE,
        [DeviceInfo(ID = "4321_000000CD00000001")]
        L8EC_9D5L_COE,
        [DeviceInfo(ID = "4321_000000CE00000001")]
        L8EC_012L_COE,
        /// <summary>
        /// L8EC_COE, value 48, is the only L8EC member without a size part in its name.
        /// </summary>
        [DeviceInfo(ID = "4321_000000D000000001")]
        L8EC_COE,
        [DeviceInfo(ID = "4321_000000DA00000001")]
        L7N_COE,
        [DeviceInfo(ID = "4321_000000E200000001")]
        L6N_COE,
        [DeviceInfo(ID = "4321_000000F000000001")]
        L5N_COE,

        /// <summary>
        /// This block covers values 52 to 68. Along with the FT3 entries, it holds the S_YL and
        /// L-named L7EC entries.
        /// </summary>
        [DeviceInfo(ID = "4321_0000019200000001")]
        L7EC_400FT3_COE,
        [DeviceInfo(ID = "4321_0000019300000001")]
        L7EC_750FT3_COE,
        [DeviceInfo(ID = "4321_0000019400000001")]
        L7EC_1000FT3_COE,
        [DeviceInfo(ID = "4321_0000019500000001")]
        L7EC_1500FT3_COE,
        [DeviceInfo(ID = "4321_0000019600000001")]
        L7EC_2000FT3_COE,
        [DeviceInfo(ID = "4321_0000019700000001")]
        L7EC_3000FT3_COE,
        [DeviceInfo(ID = "4321_0000019800000001")]
        L7EC_4400FT3_COE,
        [DeviceInfo(ID = "4321_0000019900000001")]
        L7EC_5500FT3_COE,
        [DeviceInfo(ID = "4321_0000019A00000001")]
        L7EC_7500FT3_COE,
        [DeviceInfo(ID = "4321_000001B000000001")]
        L7EC_100S_YL_COE,
        /// <summary>
        /// The S_YL run has no 200 size, so L7EC_400S_YL_COE is 62, directly after L7EC_100S_YL_COE
        /// at 61.
        /// </summary>
        [DeviceInfo(ID = "4321_000001B200000001")]
        L7EC_400S_YL_COE,
        [DeviceInfo(ID = "4321_000001B300000001")]
        L7EC_750S_YL_COE,
        [DeviceInfo(ID = "4321_000001B400000001")]
        L7EC_1000S_YL_COE,
        [DeviceInfo(ID = "4321_000001C100000001")]
        L7EC_L4D5_COE,
        [DeviceInfo(ID = "4321_000001C200000001")]
        L7EC_L003_COE,
        [DeviceInfo(ID = "4321_000001C300000001")]
        L7EC_L006_COE,
        [DeviceInfo(ID = "4321_000001C400000001")]
        L7EC_L008_COE,

        /// <summary>
        /// A C# identifier cannot begin with a digit, so these names start with an underscore. This
        /// block covers values 69 to 76.
        /// </summary>
        [DeviceInfo(ID = "4321_0000029000000001")]
        _2L7EC_100_COE,
        [DeviceInfo(ID = "4321_0000029100000001")]
        _2L7EC_200_COE,
        [DeviceInfo(ID = "4321_0000029200000001")]
        _2L7EC_400_COE,
        [DeviceInfo(ID = "4321_0000029300000001")]
        _2L7EC_750_COE,
        [DeviceInfo(ID = "4321_0000029400000001")]
        _2L7EC_1000_COE,
        [DeviceInfo(ID = "4321_0000029500000001")]
        _2L7EC_1500_COE,
        [DeviceInfo(ID = "4321_0000029600000001")]
        _2L7EC_2000_COE,
        [DeviceInfo(ID = "4321_0000029700000001")]
        _2L7EC_3000_COE,
    }

    /// <summary>
    /// Holds 71 members numbered 0 to 70 with no blank-line grouping. The ID segments are not in
    /// ascending order: _2CL3_EC507_COE at 23 follows CL3_EC503_SC_COE at 22 but has a lower
    /// segment.
    /// </summary>
    public enum StepperDevice
    {
        [DeviceInfo(ID = "4321_0000010000000001")]
        CL3_EC507_COE,
        [DeviceInfo(ID = "4321_0000020000000001")]
        CL3_EC808AC_COE,
        [DeviceInfo(ID = "4321_0000030000000001")]
        CL3_EC503_COE,
        [DeviceInfo(ID = "4321_0000050000000001")]
        CL3C_EC507_COE,
        [DeviceInfo(ID = "4321_0000060000000001")]
        CL3C_EC808AC_COE,
        [DeviceInfo(ID = "4321_0000070000000001")]
        CL3C_EC503_COE,
        [DeviceInfo(ID = "4321_0000080000000001")]
        CL3B_EC507_COE,
        [DeviceInfo(ID = "4321_0000090000000001")]
        CL3B_EC808AC_COE,
        [DeviceInfo(ID = "4321_00000A0000000001")]
        CL3B_EC503_COE,
        /// <summary>
        /// CL3B_EC507_TP_COE (9) and CL3B_EC503_TP_COE (10) differ from CL3B_EC507_COE (6) and
        /// CL3B_EC503_COE (8) by just one pair of digits in the ID segment.
        /// </summary>
        [DeviceInfo(ID = "4321_0000080200000001")]
        CL3B_EC507_TP_COE,
        [DeviceInfo(ID = "4321_00000A0200000001")]
        CL3B_EC503_TP_COE,
        [DeviceInfo(ID = "4321_0000470000000001")]
        CL3_EC507_T_COE,
        [DeviceInfo(ID = "4321_0000480000000001")]
        CL3_EC808AC_T_COE,
        [DeviceInfo(ID = "4321_0000490000000001")]
        CL3_EC503_T_COE,
        [DeviceInfo(ID = "4321_00000C0000000001")]
        CL3_EC507E_H_COE,
        [DeviceInfo(ID = "4321_00000D0000000001")]
        CL3_EC503E_H_COE,
        [DeviceInfo(ID = "4321_0000180000000001")]
        CL3J_EC507_COE,
        [DeviceInfo(ID = "4321_0000190000000001")]
        CL3J_EC808AC_COE,
        [DeviceInfo(ID = "4321_00001A0000000001")]
        CL3J_EC503_COE,
        [DeviceInfo(ID = "4321_0000610000000001")]
        CL3_EC507_MW_COE,
        [DeviceInfo(ID = "4321_0000630000000001")]
        CL3_EC503_MW_COE,
        [DeviceInfo(ID = "4321_0000650000000001")]
        CL3_EC507_SC_COE,
        [DeviceInfo(ID = "4321_0000660000000001")]
        CL3_EC503_SC_COE,
        /// <summary>
        /// The _2CL3 entries run from 23 to 26, directly after the CL3 SC entries.
        /// </summary>
        [DeviceInfo(ID = "4321_0000210000000001")]
        _2CL3_EC507_COE,
        [DeviceInfo(ID = "4321_0000220000000001")]
        _2CL3_EC503_COE,
        [DeviceInfo(ID = "4321_0000230000000001")]
        _2CL3_EC403T_COE,
        [DeviceInfo(ID = "4321_0000240000000001")]
        _2CL3_EC507T_COE,
        /// <summary>
        /// DM3E_556_COE starts the DM entries at value 27. The DM3E names have no EC before the
        /// number, unlike the other DM names.
        /// </summary>
        [DeviceInfo(ID = "4321_0000810000000001")]
        DM3E_556_COE,
        [DeviceInfo(ID = "4321_0000820000000001")]
        DM3E_870_COE,
        [DeviceInfo(ID = "4321_0000830000000001")]
        DM3E_522_COE,
        [DeviceInfo(ID = "4321_0000840000000001")]
        DM3E_542_COE,
        [DeviceInfo(ID = "4321_0000850000000001")]
        DM3_EC882AC_COE,
        [DeviceInfo(ID = "4321_0000860000000001")]
        DM3C_EC556_COE,
        [DeviceInfo(ID = "4321_0000870000000001")]
        DM3C_EC870_COE,
        [DeviceInfo(ID = "4321_0000880000000001")]
        DM3C_EC522_COE,
        [DeviceInfo(ID = "4321_0000890000000001")]
        DM3C_EC542_COE,
        [DeviceInfo(ID = "4321_00008A0000000001")]
        DM3C_EC882AC_COE,
        [DeviceInfo(ID = "4321_00008B0000000001")]
        DM3C_EC570_COE,
        [DeviceInfo(ID = "4321_00008C0000000001")]
        DM3C_EC584_COE,
        [DeviceInfo(ID = "4321_0000900000000001")]
        DM3B_EC556_COE,
        [DeviceInfo(ID = "4321_0000910000000001")]
        DM3B_EC522_COE,
        [DeviceInfo(ID = "4321_0000920000000001")]
        DM3B_EC542_COE,
        [DeviceInfo(ID = "4321_0000930000000001")]
        DM3B_EC882AC_COE,
        [DeviceInfo(ID = "4321_0000940000000001")]
        DM3B_EC570_COE,
        [DeviceInfo(ID = "4321_0001900000000001")]
        DM3J_EC556_COE,
        [DeviceInfo(ID = "4321_0001910000000001")]
        DM3J_EC522_COE,
        [DeviceInfo(ID = "4321_0001920000000001")]
        DM3J_EC542_COE,
        [DeviceInfo(ID = "4321_0001930000000001")]
        DM3J_EC882AC_COE,
        [DeviceInfo(ID = "4321_0001940000000001")]
        DM3J_EC570_COE,
        /// <summary>
        /// The DM5 run covers values 49 to 54.
        /// </summary>
        [DeviceInfo(ID = "4321_0000D00000000001")]
        DM5_EC556_COE,
        [DeviceInfo(ID = "4321_0000D10000000001")]
        DM5_EC522_COE,
        [DeviceInfo(ID = "4321_0000D20000000001")]
        DM5_EC542_COE,
        [DeviceInfo(ID = "4321_0000D30000000001")]
        DM5_EC882AC_COE,
        [DeviceInfo(ID = "4321_0000D40000000001")]
        DM5_EC570_COE,
        [DeviceInfo(ID = "4321_0000D50000000001")]
        DM5_EC532_COE,
        /// <summary>
        /// The two DM3 MW entries (55 and 56) sit between the DM5 run and the _2DM3 run, not beside
        /// the other DM3 members.
        /// </summary>
        [DeviceInfo(ID = "4321_0000E10000000001")]
        DM3_EC556_MW_COE, 
        [DeviceInfo(ID = "4321_0000E20000000001")]
        DM3_EC870_MW_COE, 
        [DeviceInfo(ID = "4321_0000A10000000001")]
        _2DM3_EC556_COE,
        [DeviceInfo(ID = "4321_0000A20000000001")]
        _2DM3_EC870_COE, 
        [DeviceInfo(ID = "4321_0000A30000000001")]
        _2DM3_EC522_COE, 
        [DeviceInfo(ID = "4321_0000A40000000001")]
        _2DM3_EC432S_COE,
        [DeviceInfo(ID = "4321_0000A50000000001")]
        _2DM3_EC556S_COE,
        /// <summary>
        /// _2DM3_EC556S_XN_COE is 62, directly after _2DM3_EC556S_COE at 61. The XN variant is a
        /// separate member with its own ID.
        /// </summary>
        [DeviceInfo(ID = "4321_0000A00100000001")]
        _2DM3_EC556S_XN_COE,
        [DeviceInfo(ID = "4321_0002E10000000001")]
        _2DM3C_EC556S_MW_COE,
        /// <summary>
        /// The _4 prefixed DM3C entries run from 64 to 69.
        /// </summary>
        [DeviceInfo(ID = "4321_0004D00000000001")]
        _4DM3C_EC432_COE, 
        [DeviceInfo(ID = "4321_0004D10000000001")]
        _4DM3C_EC556_COE, 
        [DeviceInfo(ID = "4321_0004D20000000001")]
        _4DM3C_EC570_COE,
        [DeviceInfo(ID = "4321_0004E00000000001")]
        _4DM3C_EC432_MW_COE,
        [DeviceInfo(ID = "4321_0004E10000000001")]
        _4DM3C_EC556_MW_COE,
        [DeviceInfo(ID = "4321_0004E00100000001")]
        _4DM3C_EC556_XN_COE,
        /// <summary>
        /// LD3, value 70, is the only StepperDevice name without the _COE suffix. A member appended
        /// after it gets 71 without shifting any earlier value.
        /// </summary>
        [DeviceInfo(ID = "4321_0000000A00000001")]
        LD3        
    }
}
