// Stand-in for the waypoint mover plug-in (SWS.navMove), which is not here: no waypoints; while it moves,
// it carries its object forward at its speed.
using System;
using UnityEngine;

namespace SWS
{
    public class navMove : MonoBehaviour
    {
        public float speed = 10;
        public bool moving = true;

        public void Stop() => moving = false;
        public void Resume() => moving = true;
        public void ChangeSpeed(float value) => speed = value;

        void Update()
        {
            if (!moving) return;
            double yaw = transform.eulerAngles.y * Math.PI / 180;
            transform.position += new Vector3((float)Math.Sin(yaw), 0, (float)Math.Cos(yaw)) * (speed * Time.deltaTime);
        }
    }
}
