/*
 * Fire mode that shoots straight from the camera, called each frame. A timer adds the frame time
 * while the fire input holds and shoots once it passes 0.2 seconds. Singlehanded and Auto need the
 * left button held, while DoubleHanded asks CheckDoubleHandedFire. Launch halves the aim point.
 */
using UnityEngine;
public class ForwardFire : BaseFireMode
{
    private float timer;
    private GameModel _gameModel;

    public ForwardFire(GameModel gameModel) : base()
    {
        fireInterval = 0.2f;
        _gameModel = gameModel;
    }

    private void IntervalFire(ICannon cannon)
    {
        // The timer only advances while input holds, so a new press resumes from the time left
        // over.
        timer += Time.deltaTime;
        if (timer > fireInterval)
        {
            cannon.FireForward();
            timer = 0;
        }
    }

    private void SinglehandedFire(ICannon cannon)
    {
        if (Input.GetMouseButton(0))
        {
            IntervalFire(cannon);
        }
    }

    private void DoubleHanderFire(ICannon cannon)
    {
        if (CheckDoubleHandedFire.CheckCanFire())
        {
            IntervalFire(cannon);
        }
    }

    public override void Fire(ICannon cannon)
    {
        switch (_gameModel.OperationMode)
        {
            case OperationMode.Singlehanded:
                SinglehandedFire(cannon);
                break;
            case OperationMode.DoubleHanded:
                DoubleHanderFire(cannon);
                break;
            case OperationMode.Auto:
                SinglehandedFire(cannon);
                break;
            default: break;
        }
    }

    public override void Stop()
    {
        
    }

    public override void Launch()
    {
        Flappy.UI.FlappyUIPage.CallPageMethod<UIAimPoint>("SetFirePointScale", Vector3.one / 2);
    }
}
