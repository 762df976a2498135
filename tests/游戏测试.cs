/*
 * Runs the game scripts in-process through the Player stub: a test seeds ES3 keys, loads a scene,
 * presses buttons by method name or waits simulated seconds, then checks component fields, UI
 * text, the battle log and saved values. xUnit builds a new instance per test, so the
 * constructor's delete runs before each one; Player's state is static, so every test loads its own
 * scene first.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// 每个测试都从没有存档开始，经过播放器加载场景、按按钮、等待
public class 游戏测试
{
    public 游戏测试()
    {
        File.Delete("SaveFile.es3");
    }

    // 有昵称的存档：主界面先存下初始属性，改掉这局要的值，再加载场景
    static void 存档(string 场景, params (string 键, int 值)[] 改动)
    {
        ES3.Save("昵称", "龙傲天");
        Player.加载("主界面");
        foreach (var (键, 值) in 改动)
        {
            ES3.Save(键, 值);
        }
        Player.加载(场景);
    }

    static void 按下(params string[] 按钮)
    {
        foreach (var 名字 in 按钮)
        {
            // Player.按下 returns false when no component declares a public parameterless method of
            // that name, and the button name becomes the failure message.
            Assert.True(Player.按下(名字), 名字);
        }
    }

    static int 次数(string 文字, string 词)
    {
        // Regex.Escape makes the "+" in the log words literal; non-overlapping matches are
        // counted.
        return Regex.Matches(文字, Regex.Escape(词)).Count;
    }

    [Fact]
    public void 创建角色()
    {
        Player.加载("开始");
        // 开始 has a single component in Player's scene table, so index 0 is the 开始游戏 script.
        var 开始 = (开始游戏)Player.组件[0];
        // With no nickname saved, 进入主界面 must keep the 开始 scene and show 创建角色, and 保存昵称 before
        // choosing a name must store nothing.
        按下("进入主界面");
        Assert.Equal("开始", Player.场景名);
        Assert.True(开始.创建角色.activeSelf);
        按下("保存昵称");
        Assert.True(开始.创建姓名.activeSelf);
        Assert.False(ES3.KeyExists("昵称"));

        按下("下一个姓", "下一个姓", "下一个名", "下一个名", "保存昵称", "进入主界面");
        Assert.Equal("主界面", Player.场景名);
        Assert.Equal("南宫止水", 属性.sc.显示昵称.text);
    }

    [Fact]
    public void 随机起名()
    {
        Player.加载("开始");
        var 开始 = (开始游戏)Player.组件[0];
        按下("随机", "保存昵称");
        Assert.NotEqual("", 开始.显示姓.text);
        Assert.NotEqual("", 开始.显示名.text);
        Assert.Equal(开始.显示姓.text + 开始.显示名.text, ES3.Load<string>("昵称"));
    }

    [Fact]
    public void 切换场景()
    {
        存档("主界面");
        // Each button is pressed in the scene the previous step reached, so the loop walks 战斗,
        // 训练场, 大森林 and back to 主界面.
        foreach (var (按钮, 场景) in new[] { ("进入战斗场景", "战斗"), ("进入屠宰场", "训练场"), ("进入大森林", "大森林"), ("进入主界面", "主界面") })
        {
            按下(按钮);
            Assert.Equal(场景, Player.场景名);
        }
    }

    [Fact]
    public void 属性存下并显示()
    {
        ES3.Save("昵称", "龙傲天");
        Player.加载("主界面");
        Assert.Equal("等级:1", 属性.sc.显示等级.text);
        Assert.Equal("攻击力:1 - 2", 属性.sc.显示攻击力.text);
        Assert.Equal("生命:10", 属性.sc.显示生命.text);

        属性.sc.金币 = 7;
        按下("存储", "进入屠宰场");
        Assert.Equal("金币:7", 属性.sc.显示金币.text);
    }

    [Fact]
    public void 升级并加属性点()
    {
        存档("主界面", ("当前经验", 10));
        按下("升级力量");
        Assert.Equal("攻击力:1 - 2", 属性.sc.显示攻击力.text);

        按下("升级等级1", "升级等级1");
        Assert.Equal("等级:2", 属性.sc.显示等级.text);
        Assert.Equal("属性点:3", 属性.sc.显示属性点.text);
        Assert.Equal("技能点:1", 属性.sc.显示技能点.text);
        Assert.Equal("0/100", 属性.sc.显示经验.text);
        Assert.Equal(100, ES3.Load<int>("需要经验"));

        按下("升级力量", "升级体质", "升级敏捷", "升级力量");
        Assert.Equal("攻击力:2 - 4", 属性.sc.显示攻击力.text);
        Assert.Equal("生命:15", 属性.sc.显示生命.text);
        Assert.Equal("先手:2", 属性.sc.显示先手.text);
        Assert.Equal("属性点:0", 属性.sc.显示属性点.text);
    }

    [Fact]
    public void 学技能()
    {
        存档("主界面", ("技能点", 4));
        // 神力 is pressed twice, yet level 1 is expected: four points cover four presses, leaving
        // the fifth without a point.
        按下("升级神力", "升级坚韧", "升级锻体", "升级极速", "升级神力");
        var 玩家 = 属性.sc;
        Assert.Equal((0, 1, 1, 1, 1), (玩家.技能点, 玩家.神力等级, 玩家.坚韧等级, 玩家.锻体等级, 玩家.极速等级));
        Assert.Equal(3, 玩家.攻击力下限);
        Assert.InRange(玩家.攻击力上限, 4, 7);
        Assert.Equal(1, 玩家.防御力);
        Assert.InRange(玩家.生命, 15, 30);
        Assert.InRange(玩家.先手, 2, 4);
        Assert.Equal("技能点:0", 玩家.显示技能点.text);
    }

    [Fact]
    public void 升级成就()
    {
        存档("主界面", ("当前死亡", 12), ("当前尸山血海", 10), ("当前受", 100));
        // The second 升级死亡 finds 当前死亡 at 2, short of 需要死亡 100, so its level must stay 1.
        按下("升级死亡", "升级尸山血海", "升级M", "升级死亡");
        var 玩家 = 属性.sc;
        Assert.Equal((1, 2, 100, 1, 2), (玩家.死亡等级, 玩家.当前死亡, 玩家.需要死亡, 玩家.防御力, 玩家.死亡下一级加成));
        Assert.Equal((1, 0, 100, 2, 3), (玩家.尸山血海等级, 玩家.当前尸山血海, 玩家.需要尸山血海, 玩家.攻击力下限, 玩家.攻击力上限));
        Assert.Equal((1, 0, 1000, 15, 10), (玩家.受等级, 玩家.当前受, 玩家.需要受, 玩家.生命, 玩家.受下一级加成));
        Assert.Equal("2/100", 玩家.显示死亡升级需要.text);
    }

    [Fact]
    public void 训练场打死怪物得经验()
    {
        存档("训练场", ("攻击力下限", 1000), ("攻击力上限", 1000));
        // At the stub's 0.02 deltaTime this is round(1500 / 0.02) = 75000 Update calls.
        Player.等待(1500);
        string 日志 = 战斗信息.sc.显示信息.text;
        Assert.True(次数(日志, "经验+ 10 ") > 0);
        // The trailing space keeps "经验+ 1 " from matching inside "经验+ 10 "; for example, three 1s,
        // one 2 and two 10s must leave 当前经验 at 25.
        Assert.Equal(次数(日志, "经验+ 1 ") + 2 * 次数(日志, "经验+ 2 ") + 10 * 次数(日志, "经验+ 10 "), ES3.Load<int>("当前经验"));
    }

    [Fact]
    public void 训练场精英和BOSS超时失败()
    {
        存档("训练场");
        Player.等待(3000);
        string 日志 = 战斗信息.sc.显示信息.text;
        Assert.True(次数(日志, "失败") > 0);
        // With default attributes, no 2- or 10-point reward may appear, so only 1-point gains
        // count.
        Assert.Equal(0, 次数(日志, "经验+ 2 ") + 次数(日志, "经验+ 10 "));
        Assert.Equal(次数(日志, "经验+ 1 "), ES3.Load<int>("当前经验"));
    }

    [Fact]
    public void 大森林打死怪物()
    {
        存档("大森林", ("攻击力下限", 1000), ("攻击力上限", 1000), ("先手", 100));
        // 375 Update calls; Regex.Match below reads only the first reward in the log.
        Player.等待(7.5);
        string 日志 = 战斗信息.sc.显示信息.text;
        var 奖励 = Regex.Match(日志, @"经验\+ (\d+)\n金币\+ (\d+)");
        Assert.Contains("回合 1\n龙傲天 对", 日志);
        Assert.Equal(int.Parse(奖励.Groups[1].Value), ES3.Load<int>("当前经验"));
        Assert.Equal(int.Parse(奖励.Groups[2].Value), ES3.Load<int>("金币"));
        Assert.Equal(1, ES3.Load<int>("当前尸山血海"));
    }

    [Fact]
    public void 大森林战死()
    {
        存档("大森林", ("生命", 1), ("先手", 0), ("攻击力下限", 0), ("攻击力上限", 0));
        Player.等待(7.5);
        string 日志 = 战斗信息.sc.显示信息.text;
        var 伤害 = Regex.Match(日志, @"对 龙傲天造成(\d+)点");
        Assert.Contains("胜败乃兵家常事，经验+ 1", 日志);
        Assert.Equal(1, ES3.Load<int>("当前经验"));
        Assert.Equal(1, ES3.Load<int>("当前死亡"));
        // Only the first hit is captured, so that hit must equal the whole 当前受 total.
        Assert.Equal(int.Parse(伤害.Groups[1].Value), ES3.Load<int>("当前受"));
    }
}
