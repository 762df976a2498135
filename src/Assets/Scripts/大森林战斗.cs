/*
 * Runs an automatic forest fight from timers in Update: when the encounter countdown expires, one
 * of ten monsters is picked at random. After that, one blow lands per second, with the
 * higher-initiative side opening each round and the other replying. 0.1 s after each blow, a check
 * pays out rewards or records a player death. Player stats and saving come from 属性.sc, and every
 * log line goes through 战斗信息.sc.信息.
 */
using UnityEngine;
using UnityEngine.UI;

public class 大森林战斗 : MonoBehaviour
{
    public float 攻击倒计时;
    /// <summary>
    /// 1 means the next blow opens a round; 2 means it is the reply from the other side.
    /// </summary>
    public int 攻击;
    private int 回合;
    /// <summary>
    /// 9999999 marks a fight in progress; any value below 9999 means waiting for the next
    /// encounter.
    /// </summary>
    public float 遇到怪物时间;
    /// <summary>
    /// Set to 99999 after a fight so that no reward case matches.
    /// </summary>
    public int 怪物;
    private float 结算倒计时;

    [Header("玩家属性显示")]
    public Text 显示昵称;
    public Text 显示攻击力;
    public Text 显示防御力;
    public Text 显示生命;
    public Text 显示先手;
    public Text 显示暴击几率;
    public Text 显示暴击伤害;
    public Image 玩家血条;

    [Header("怪物属性显示")]
    public Text 显示怪物昵称;
    public Text 显示怪物攻击力;
    public Text 显示怪物防御力;
    public Text 显示怪物生命;
    public Text 显示怪物先手;
    public Text 显示怪物暴击几率;
    public Text 显示怪物暴击伤害;

    [Header("怪物属性")]
    public int 怪物攻击力下限;
    public int 怪物攻击力上限;
    public int 怪物防御力;
    public int 怪物生命;
    public int 怪物当前生命;
    public int 怪物先手;
    public int 怪物暴击;
    public int 怪物暴伤;
    public Image 怪物血条;

    private void Start()
    {
        显示昵称.text = 属性.sc.昵称;
        遇到怪物时间 = 属性.sc.遇到怪物时间;
        攻击倒计时 = 99999f;
        玩家文本();
        回合 = 1;
    }

    private void Update()
    {
        遇到怪物时间 -= Time.deltaTime;
        攻击倒计时 -= Time.deltaTime;
        结算倒计时 -= Time.deltaTime;

        // Rolled every frame. Integer Random.Range excludes the upper bound, hence the +1 so the
        // maximum attack can actually occur.
        int 玩家伤害 = Random.Range(属性.sc.攻击力下限, 属性.sc.攻击力上限 + 1);
        int 怪物伤害 = Random.Range(怪物攻击力下限, 怪物攻击力上限 + 1);
        int 随机数 = Random.Range(1, 101);

        if (遇到怪物时间 <= 0f)
        {
            怪物 = Random.Range(1, 11);
            switch (怪物)
            {
                case 1: 设置怪物("小鸟", 1, 5, 0, 50, 1, 0); break;
                case 2: 设置怪物("蜘蛛", 1, 5, 0, 50, 1, 0); break;
                case 3: 设置怪物("梅花鹿", 2, 6, 1, 60, 2, 0); break;
                case 4: 设置怪物("食人鱼", 2, 7, 1, 66, 1, 1); break;
                case 5: 设置怪物("食人花", 2, 7, 0, 88, 2, 1); break;
                case 6: 设置怪物("大蟒蛇", 2, 10, 2, 100, 2, 2); break;
                case 7: 设置怪物("诡异的树", 3, 10, 3, 200, 1, 1); break;
                case 8: 设置怪物("野猪", 2, 10, 4, 166, 2, 3); break;
                case 9: 设置怪物("孤狼", 3, 15, 1, 110, 3, 5); break;
                case 10: 设置怪物("沼泽鳄鱼", 5, 15, 5, 200, 3, 5); break;
            }
            // Player health refills at each encounter, so losses never carry into the next fight.
            属性.sc.当前生命 = 属性.sc.生命;
            怪物文本();
            玩家文本();
            攻击倒计时 = 1f;
            攻击 = 1;
            遇到怪物时间 = 9999999f;
            return;
        }

        // While waiting for an encounter, no blows or result checks run.
        if (遇到怪物时间 < 9999f)
            return;

        if (攻击倒计时 <= 0f)
        {
            string 回合信息 = "\n回合 " + 回合.ToString() + "\n";
            // Ties go to the player.
            bool 玩家先手 = 属性.sc.先手 >= 怪物先手;

            if (攻击 == 1)
            {
                if (玩家先手)
                    玩家出手(玩家伤害, 随机数, 回合信息);
                else
                    怪物出手(怪物伤害, 随机数, 回合信息);
                回合++;
                攻击 = 2;
            }
            else
            {
                if (玩家先手)
                    怪物出手(怪物伤害, 随机数, "");
                else
                    玩家出手(玩家伤害, 随机数, "");
                攻击 = 1;
            }
            攻击倒计时 = 1f;
            怪物文本();
            玩家文本();
            结算倒计时 = 0.1f;
        }

        if (结算倒计时 < 0f)
        {
            // Monster killed: grant its experience and gold, count the kill, save, and park the
            // timers until the next encounter.
            if (怪物当前生命 <= 0)
            {
                switch (怪物)
                {
                    case 1: 奖励(2, 1); break;
                    case 2: 奖励(2, 1); break;
                    case 3: 奖励(3, 3); break;
                    case 4: 奖励(3, 1); break;
                    case 5: 奖励(3, 1); break;
                    case 6: 奖励(5, 3); break;
                    case 7: 奖励(5, 5); break;
                    case 8: 奖励(7, 8); break;
                    case 9: 奖励(10, 6); break;
                    case 10: 奖励(12, 15); break;
                }
                遇到怪物时间 = 属性.sc.遇到怪物时间;
                属性.sc.当前尸山血海++;
                属性.sc.存储();
                攻击倒计时 = 9999999f;
                怪物 = 99999;
                回合 = 1;
            }
            // Player death still gives 1 experience, counts a death and saves.
            if (属性.sc.当前生命 <= 0)
            {
                属性.sc.当前经验++;
                战斗信息.sc.信息 = "\n胜败乃兵家常事，经验+ 1\n";
                属性.sc.当前死亡++;
                遇到怪物时间 = 属性.sc.遇到怪物时间;
                属性.sc.存储();
                攻击倒计时 = 9999999f;
                怪物 = 99999;
                回合 = 1;
            }
        }
    }

    /// <summary>
    /// Every monster gets 200 percent crit damage and starts at full health.
    /// </summary>
    private void 设置怪物(string 名称, int 攻击下限, int 攻击上限, int 防御, int 生命, int 先手, int 暴击)
    {
        显示怪物昵称.text = 名称;
        怪物攻击力下限 = 攻击下限;
        怪物攻击力上限 = 攻击上限;
        怪物防御力 = 防御;
        怪物生命 = 生命;
        怪物当前生命 = 怪物生命;
        怪物先手 = 先手;
        怪物暴击 = 暴击;
        怪物暴伤 = 200;
        战斗信息.sc.信息 = "\n遇到怪物 " + 名称;
    }

    /// <summary>
    /// Saving is left to the caller.
    /// </summary>
    private void 奖励(int 经验, int 金币)
    {
        属性.sc.当前经验 += 经验;
        属性.sc.金币 += 金币;
        战斗信息.sc.信息 = "\n经验+ " + 经验.ToString() + "\n金币+ " + 金币.ToString() + "\n";
    }

    /// <summary>
    /// A crit happens when the 1–100 roll is at most 暴击几率, so 0 never crits and 100 always does.
    /// Damage is roll × crit percent / 100 in integer math, minus defense: roll 5 at 200% against
    /// defense 2 gives 10 − 2 = 8. A negative result logs 0 and leaves health unchanged.
    /// </summary>
    private void 玩家出手(int 伤害值, int 随机数, string 前缀)
    {
        bool 暴击 = 属性.sc.暴击几率 >= 随机数;
        int 伤害 = 暴击 ? 伤害值 * 属性.sc.暴击伤害 / 100 - 怪物防御力 : 伤害值 - 怪物防御力;
        string 类型 = 暴击 ? "点暴击伤害" : "点伤害";
        string 开头 = 前缀 + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成";

        if (伤害 >= 0)
        {
            怪物当前生命 -= 伤害;
            战斗信息.sc.信息 = 开头 + 伤害.ToString() + 类型;
        }
        else
        {
            战斗信息.sc.信息 = 开头 + " 0 " + 类型;
        }
    }

    /// <summary>
    /// Mirror of 玩家出手, using the monster's crit values against the player's defense; damage taken
    /// also accumulates in 属性.sc.当前受.
    /// </summary>
    private void 怪物出手(int 伤害值, int 随机数, string 前缀)
    {
        bool 暴击 = 怪物暴击 >= 随机数;
        int 伤害 = 暴击 ? 伤害值 * 怪物暴伤 / 100 - 属性.sc.防御力 : 伤害值 - 属性.sc.防御力;
        string 类型 = 暴击 ? "点暴击伤害" : "点伤害";
        string 开头 = 前缀 + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成";

        if (伤害 >= 0)
        {
            属性.sc.当前生命 -= 伤害;
            战斗信息.sc.信息 = 开头 + 伤害.ToString() + 类型;
            属性.sc.当前受 += 伤害;
        }
        else
        {
            战斗信息.sc.信息 = 开头 + " 0 " + 类型;
        }
    }

    public void 玩家文本()
    {
        显示攻击力.text = "攻击力:" + 属性.sc.攻击力下限.ToString() + "-" + 属性.sc.攻击力上限.ToString();
        显示防御力.text = "防御力:" + 属性.sc.防御力.ToString();
        显示生命.text = "生命:" + 属性.sc.当前生命.ToString() + "/" + 属性.sc.生命.ToString();
        显示先手.text = "先手:" + 属性.sc.先手.ToString();
        显示暴击几率.text = "暴击:" + 属性.sc.暴击几率.ToString() + "%";
        显示暴击伤害.text = "暴伤:" + 属性.sc.暴击伤害.ToString() + "%";
        // Cast to float so the fill is a fraction, e.g. 30 of 50 health gives 0.6.
        玩家血条.fillAmount = (float)属性.sc.当前生命 / 属性.sc.生命;
    }

    public void 怪物文本()
    {
        显示怪物攻击力.text = "攻击力:" + 怪物攻击力下限.ToString() + "-" + 怪物攻击力上限.ToString();
        显示怪物防御力.text = "防御力:" + 怪物防御力.ToString();
        显示怪物生命.text = "生命:" + 怪物当前生命.ToString() + "/" + 怪物生命.ToString();
        显示怪物先手.text = "先手:" + 怪物先手.ToString();
        显示怪物暴击几率.text = "暴击:" + 怪物暴击.ToString() + "%";
        显示怪物暴击伤害.text = "暴伤:" + 怪物暴伤.ToString() + "%";
        怪物血条.fillAmount = (float)怪物当前生命 / 怪物生命;
    }
}
