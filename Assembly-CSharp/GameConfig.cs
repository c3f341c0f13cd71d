/*
 * Parses one JSON config string into static tables that other classes read: round time, bullet
 * types, interactive-fish launch points with their rotations, and per-fish stats. AnalysisConfig
 * must run before readers such as Guns.Init or GunInfo.Awake, because the tables are null until
 * then. Each call replaces all four collections with new ones, so calling it again drops the old
 * data instead of merging it. isDone is set to true only at the end of a parse that throws
 * nothing.
 */
using System.Collections.Generic;
using LitJson;

public static class GameConfig
{
    public static int timer;//完成一局所需要的时间
    public static int initBullet;
    public static Dictionary<int, FishConfigInfo> ConfigDictionary;//鱼的相关配置信息
    public static List<int> routeList;//初始化时用到的路线id的列表
    public static Dictionary<int, XYZ> rotationDictionary;//互动鱼发射点的旋转角度存储字典
    public static bool isDone = false;
    public static Dictionary<int, Bullet_> Bullet_Dictionary;//子弹相关配置信息

    public static void AnalysisConfig(string config)
    {
        Bullet_Dictionary = new Dictionary<int, Bullet_>();//创建子弹信息字典
        rotationDictionary = new Dictionary<int, XYZ>();//创建旋转角度字典
        routeList = new List<int>();//创建路线列表
        ConfigDictionary = new Dictionary<int, FishConfigInfo>();//创建鱼信息字典

        JsonData configData = JsonMapper.ToObject(config);//把json字符串转换为JsonData
        // Every number is read through ToString and int.Parse, so a non-integer value such as 1.5
        // throws FormatException and stops the whole parse.
        timer = int.Parse(configData["time"].ToString());  //获取局的时间


        // Re-parsing the section's JSON gives a standalone JsonData, which the loop indexes by
        // position, so "bullet" is expected to be an array.
        JsonData Bullet_Data = JsonMapper.ToObject(configData["bullet"].ToJson());//把子弹相关的字符串转换为JsonData
        for (int i = 0; i < Bullet_Data.Count; i++)//循环遍历Bullet_Data
        {
            int id = int.Parse(Bullet_Data[i]["id"].ToString());
            int consume = int.Parse(Bullet_Data[i]["consume"].ToString());
            int hurt = int.Parse(Bullet_Data[i]["hurt"].ToString());
            int aim = int.Parse(Bullet_Data[i]["aim"].ToString());
            // The position in the array decides which entry is last, not the id: with three
            // bullets, the entry at index 2 gets aim 1000 whatever its JSON says.
            if (i == Bullet_Data.Count - 1)//最后一个子弹并不参与瞄准，给一个较大的值，100%瞄中
            {
                aim = 1000;
            }
            Bullet_ bullet_ = new Bullet_(id, consume, hurt, aim);
            // Dictionary.Add throws ArgumentException on a repeated id, so ids must be unique
            // within each section.
            Bullet_Dictionary.Add(id, bullet_);
        }


        JsonData routes = JsonMapper.ToObject(configData["route"].ToJson());//把互动鱼发射点信息的的字符串转换为JsonData
        for (int i = 0; i < routes.Count; i++)
        {
            int id = int.Parse(routes[i]["id"].ToString());//获取互动鱼发射点的Id
            routeList.Add(id);//添加到routeList

            JsonData rotation = JsonMapper.ToObject(routes[i]["r"].ToJson());
            int x = int.Parse(rotation["x"].ToString());
            int y = int.Parse(rotation["y"].ToString());
            int z = int.Parse(rotation["z"].ToString());
            XYZ rotationClass = new XYZ(x, y, z);
            // A repeated route id is appended to routeList before Add throws on it here.
            rotationDictionary.Add(id, rotationClass);//以互动鱼发射点Id为Key，发射点旋转角度作为Value，存储到字典
        }


        JsonData fishes = JsonMapper.ToObject(configData["fish"].ToJson());//把鱼的相关的信息字符串转换为JsonData
        for (int i = 0; i < fishes.Count; i++)
        {
            int id = int.Parse(fishes[i]["id"].ToString());
            int price = int.Parse(fishes[i]["price"].ToString());
            int speed = int.Parse(fishes[i]["speed"].ToString());
            int life = int.Parse(fishes[i]["life"].ToString());
            FishConfigInfo fishInfo = new FishConfigInfo(price, speed, life);
            ConfigDictionary.Add(id, fishInfo);//以颗粒id为Key，鱼的信息作为Value，存储到字典
        }

        isDone = true;
    }
}
