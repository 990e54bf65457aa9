using UnityEngine;

/*
 * The enum ConstraintAxis.
 * 
 * Since objects are constrained to some axis it is easiest
 * to work with enumerations instead of strings or ints.
 */
public enum ConstraintAxis { 
    X,
    Y,
    Z,
};

public enum ControlState {
    // Inital state, no touches at all
    WaitingForFirstTouch,

    // Waiting for a second touch, we
    // only entere this state whe the
    // first touch is on the character
    WaitingForSecondTouch,

    // Move the character by dragging it around
    MovingCharacter,

    // Character not moving or zooming, awaiting
    // some more gestures
    WaitingForMovement,

    // Zooming the camera by pinching
    ZoomingCamera,

    // Rotating the camera by by orbiting it,
    // around its pivot point
    RotatingCamera,

    // Awaiting a complete liftoff
    WaitingForNoFingers
};
