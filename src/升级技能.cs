/*
 * Spends one skill point from the shared 属性.sc to raise one of four skills. Each upgrade adds the
 * same gain to a base stat and to that skill's bonus total, then saves, reloads and redraws the
 * stats in that order. With no point left, nothing changes.
 */
using UnityEngine;

public class 升级技能 : MonoBehaviour
{
    public void 升级神力()
    {
        if (属性.sc.技能点 >= 1)
        {
            // Integer Random.Range excludes its maximum, so jia is 2 to 5 and the attack range
            // widens by 0 to 3 per level.
            int jia  = Random.Range(2, 6);
            属性.sc.技能点 -= 1;
            属性.sc.神力等级 += 1;

            属性.sc.攻击力下限 += 2;
            属性.sc.攻击力上限 += jia;

            属性.sc.神力下加成 += 2;
            属性.sc.神力上加成 += jia;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
    public void 升级坚韧()
    {
        if (属性.sc.技能点 >= 1)
        {
           
            属性.sc.技能点 -= 1;
            属性.sc.坚韧等级 += 1;

            属性.sc.防御力 += 1;

            属性.sc.坚韧加成 += 1;
           
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
    public void 升级锻体()
    {
        if (属性.sc.技能点 >= 1)
        {
            int jia = Random.Range(5, 21);
            属性.sc.技能点 -= 1;
            属性.sc.锻体等级 += 1;

            属性.sc.生命 += jia;

            属性.sc.锻体加成 += jia;

            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
    public void 升级极速()
    {
        if (属性.sc.技能点 >= 1)
        {
            int jia = Random.Range(1, 4);
            属性.sc.技能点 -= 1;
            属性.sc.极速等级 += 1;

            属性.sc.先手 += jia;

            属性.sc.极速加成 += jia;

            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }

}
