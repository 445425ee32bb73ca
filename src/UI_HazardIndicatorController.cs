using UnityEngine;

/// <summary>
/// An on-screen indicator of one hazard. It keeps the camera limits and distances it is given and
/// each frame sits toward its hazard from the screen centre, inside the limits; its arrow shows
/// while the nearest fighter is farther from the hazard than the arrow's minimum distance.
/// </summary>
public class UI_HazardIndicatorController : MonoBehaviour
{
    public GameObject arrow;

    UFE ufe;
    HazardScript hazard;
    float limitX;
    float limitY;
    float maxDistance;
    float arrowMinDistance;
    float maxRadius;

    public void Initialize(UFE _ufe, HazardScript _hazard, float _camxMax, float _limitXOffset, float _camyMax, float _limitYOffset, float _minDistance, float _maxDistance, float _arrowMinDistance, float _maxRadius)
    {
        ufe = _ufe;
        hazard = _hazard;
        // Half the screen, less the offset, in viewport units from the centre.
        limitX = _camxMax / 2f - _limitXOffset;
        limitY = _camyMax / 2f - _limitYOffset;
        maxDistance = _maxDistance;
        arrowMinDistance = _arrowMinDistance;
        maxRadius = _maxRadius;
    }

    Vector3 HazardPosition()
    {
        if (hazard.hazardInfo.indicatorFollowFixedTransform != null)
        {
            return hazard.hazardInfo.indicatorFollowFixedTransform.position;
        }
        return hazard.transform.position;
    }

    void Update()
    {
        if (hazard == null)
        {
            return;
        }
        Vector3 offset = HazardPosition() - Camera.main.transform.position;
        float radius = maxRadius > 0f ? maxRadius : maxDistance;
        transform.localPosition = new Vector3(Mathf.Clamp(offset.x / radius, -limitX, limitX), Mathf.Clamp(offset.y / radius, -limitY, limitY), 0f);
        float distance = Mathf.Min(Vector3.Distance(HazardPosition(), ufe.GetPlayer1ControlsScript().transform.position), Vector3.Distance(HazardPosition(), ufe.GetPlayer2ControlsScript().transform.position));
        if (arrow != null)
        {
            arrow.SetActive(distance > arrowMinDistance);
        }
    }
}
