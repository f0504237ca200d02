/*
 * Holds game-wide limits and lookup tables of item frame and background image names, with helpers
 * that turn an item color grade into a file name. Each helper clamps the grade to at least 1 and
 * wraps it by the table length, so any int gives an entry.
 */
namespace PelvaVio
{
    public class GameConst
    {
        public const int MAX_EQUIP_COUNT = 13;
        public const int MAX_SKILL_POINT = 5;// 技能点数
        public const int SKILL_RECHARGE_TIME = 300;// 技能冷却需要的时间
        public const int RAGE_MAX = 1000;// 怒气上限
        public const int MAX_VIT = 600;// 活力上限

        public static readonly string[] itemBorderNamesArr = new string[] { "bai", "lv", "lan", "zi", "cheng" };
        public static readonly string[] itemBianNamesArr = new string[] { "Item-Bian1.png", "Item-Bian2.png", "Item-Bian3.png", "Item-Bian4.png", "Item-Bian5.png", "Item-Bian6.png", "Item-Bian7.png" };
        public static readonly string[] itemDiTuNamesArr = new string[] { "Item-DiTu1.png", "Item-DiTu2.png", "Item-DiTu3.png", "Item-DiTu4.png", "Item-DiTu5.png", "Item-DiTu6.png", "Item-DiTu7.png" };

        public static string GetItemBorderName(int color)
        {
            // Grades of 0 or below count as 1; color 7 in this five-entry table gives index (7 -
            // 1) % 5 = 1, "lv".
            color = color > 1 ? color : 1;
            return itemBorderNamesArr[(color - 1) % itemBorderNamesArr.Length];
        }

        public static string GetItemBianName(int color)
        {
            color = color > 1 ? color : 1;
            // The Bian and DiTu tables hold seven entries, so grade 8 wraps back to the first
            // file.
            return itemBianNamesArr[(color - 1) % itemBianNamesArr.Length];
        }

        public static string GetItemDiTuName(int color)
        {
            color = color > 1 ? color : 1;
            return itemDiTuNamesArr[(color - 1) % itemDiTuNamesArr.Length];
        }

        /// <summary>
        /// Unlike the constants above, this field and the arrays below are writable statics that
        /// other code can change at run time.
        /// </summary>
        public static int MAX_ADVANCE_LEVEL = 10;// 进阶等级时的上限

        /// <summary>
        /// Indices 3 to 8 are empty strings, so only indices 0, 1, 2 and 9 name an icon.
        /// </summary>
        public static string[] MONEY_ICONS = new string[] {
            "货币图标-铜币", "货币图标-元宝", "货币图标-经验", 
            string.Empty, string.Empty, string.Empty, string.Empty,
            string.Empty, string.Empty, "货币图标-威望"
        };

        /// <summary>
        /// Has six entries, one more than itemBorderNamesArr, and no helper here clamps or wraps
        /// its index.
        /// </summary>
        public static string[] ICON_BACKGROUND = new string[] {
            "ASN_UI_daojukuangbai.png", "ASN_UI_daojukuanglv.png", "ASN_UI_daojukuanglan.png",
            "ASN_UI_daojukuangzi.png", "ASN_UI_daojukuangcheng.png", "ASN_UI_daojukuanghongg.png"
        };

    }
}
