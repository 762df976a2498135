/*
 * Runs a timed training fight in which only the player attacks. When the encounter countdown
 * expires, one of three target types appears and the player strikes once per second. 0.1 s after
 * each blow, a check grants experience on a kill, or logs a failure once a type 7–10 target
 * outlasts its time limit. Stats and saving use 属性.sc; log lines go to 战斗信息.sc.信息.
 */
using UnityEngine;
using UnityEngine.UI;

public class 训练场 : MonoBehaviour
{
    public float 攻击倒计时;
    /// <summary>
    /// Time limit for types 7–10; type 1–6 fights leave it untouched. A stale negative value is
    /// harmless because failure also requires a type above 6.
    /// </summary>
    private float 挑战时间;
    private int 回合;
    /// <summary>
    /// Roll 1–10: 10 gives the 30 s target (1 in 10), 7–9 the 60 s target (3 in 10), and 1–6 the
    /// untimed one (6 in 10).
    /// </summary>
    private int 怪物类型;
    public float 遇到怪物时间;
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
        // Starts effectively infinite, so no limit applies before a timed fight.
        挑战时间 = 1e9f;
        玩家文本();
        回合 = 1;
    }

    private void Update()
    {
        遇到怪物时间 -= Time.deltaTime;
        攻击倒计时 -= Time.deltaTime;
        挑战时间 -= Time.deltaTime;
        结算倒计时 -= Time.deltaTime;

        int 玩家伤害 = Random.Range(属性.sc.攻击力下限, 属性.sc.攻击力上限 + 1);
        int 随机数 = Random.Range(1, 101);

        if (遇到怪物时间 <= 0f)
        {
            怪物类型 = Random.Range(1, 11);
            if (怪物类型 == 10)
            {
                显示怪物昵称.text = "BOSS H-666";
                怪物防御力 = 5;
                怪物生命 = 520;
                战斗信息.sc.信息 = "\n遇到 BOSS H-666";
                挑战时间 = 30f;
            }
            else if (怪物类型 >= 7)
            {
                显示怪物昵称.text = "精英 机器人";
                怪物防御力 = 2;
                怪物生命 = 123;
                战斗信息.sc.信息 = "\n遇到 精英-机器人";
                挑战时间 = 60f;
            }
            else
            {
                显示怪物昵称.text = "稻草人";
                怪物防御力 = 0;
                怪物生命 = 20;
                战斗信息.sc.信息 = "\n遇到 稻草人";
            }
            // The target never attacks: it has zero attack, initiative and crit.
            怪物攻击力下限 = 0;
            怪物攻击力上限 = 0;
            怪物当前生命 = 怪物生命;
            怪物先手 = 0;
            怪物暴击 = 0;
            怪物暴伤 = 200;
            属性.sc.当前生命 = 属性.sc.生命;
            怪物文本();
            玩家文本();
            攻击倒计时 = 1f;
            // Sentinel meaning a fight is running; the check below returns early for any value
            // under 9999.
            遇到怪物时间 = 9999999f;
            return;
        }

        if (遇到怪物时间 < 9999f)
            return;

        if (攻击倒计时 <= 0f)
        {
            玩家出手(玩家伤害, 随机数);
            // Incremented after the blow, so the first log line reads round 1.
            回合++;
            攻击倒计时 = 1f;
            结算倒计时 = 0.1f;
            怪物文本();
            玩家文本();
        }

        if (结算倒计时 < 0f)
        {
            if (怪物当前生命 <= 0)
            {
                // Reward by type is 10, 2 or 1 experience. The blow timer keeps running, but the
                // early return above stops further blows until the next encounter.
                if (怪物类型 == 10)
                {
                    属性.sc.当前经验 += 10;
                    战斗信息.sc.信息 = "\n经验+ 10 \n";
                }
                else if (怪物类型 >= 7)
                {
                    属性.sc.当前经验 += 2;
                    战斗信息.sc.信息 = "\n经验+ 2 \n";
                }
                else
                {
                    属性.sc.当前经验++;
                    战斗信息.sc.信息 = "\n经验+ 1 \n";
                }
                遇到怪物时间 = 属性.sc.遇到怪物时间;
                属性.sc.存储();
                回合 = 1;
            }
            // A time-out counts only against types 7–10; it logs a failure, saves, and restarts
            // the encounter countdown with no change to stats.
            if (挑战时间 < 0f && 怪物类型 > 6)
            {
                战斗信息.sc.信息 = "\n失败\n";
                遇到怪物时间 = 属性.sc.遇到怪物时间;
                属性.sc.存储();
                回合 = 1;
            }
        }
    }

    /// <summary>
    /// A crit happens when the 1–100 roll is at most 暴击几率. Damage is roll × crit percent / 100 in
    /// integer math, minus defense: 7 at 150% against defense 2 gives 10 − 2 = 8. A negative result
    /// logs 0 and leaves health unchanged.
    /// </summary>
    private void 玩家出手(int 伤害值, int 随机数)
    {
        bool 暴击 = 属性.sc.暴击几率 >= 随机数;
        int 伤害 = 暴击 ? 伤害值 * 属性.sc.暴击伤害 / 100 - 怪物防御力 : 伤害值 - 怪物防御力;
        string 类型 = 暴击 ? "点暴击伤害" : "点伤害";
        string 开头 = "\n回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成";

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

    public void 玩家文本()
    {
        显示攻击力.text = "攻击力:" + 属性.sc.攻击力下限.ToString() + "-" + 属性.sc.攻击力上限.ToString();
        显示防御力.text = "防御力:" + 属性.sc.防御力.ToString();
        显示生命.text = "生命:" + 属性.sc.当前生命.ToString() + "/" + 属性.sc.生命.ToString();
        显示先手.text = "先手:" + 属性.sc.先手.ToString();
        显示暴击几率.text = "暴击:" + 属性.sc.暴击几率.ToString() + "%";
        显示暴击伤害.text = "暴伤:" + 属性.sc.暴击伤害.ToString() + "%";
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
