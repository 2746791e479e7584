/*
 * Declares event types used as keys with EventService.Instance.GetEvent<T>(), as in
 * Data.updateCoins; DIE_MAN derives from EventBaseArg typed on Man, the rest from EventBase.
 */
using UnityEngine;

public class MessageImp {

    // 单机模式小人死亡
    public class DIE_MAN : EventBaseArg<Man>
    {

    }

    // 战斗完成
    public class GAME_FINISH : EventBase { }

    // 游戏复活
    public class GAME_RELIVE : EventBase { }

    // 解锁所有角色
    public class UNLOCK_ALL_CHARACTER : EventBase { }

    // 倒计时完成
    public class COUNT_DOWN_FINISH : EventBase { }

    // 金币更新
    public class COIN_UPDATED : EventBase { }

    // 暂停
    public class PAUSE : EventBase { }

    // 取消暂停
    public class UNPAUSE : EventBase { }
}
