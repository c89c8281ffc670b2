// Stands in for the Unity engine's 2D physics: falling bodies and boxes that push each other apart.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal bool resting;

        public bool IsSleeping() => Math.Abs(velocity.x) < 0.01f && Math.Abs(velocity.y) < 0.01f;
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    static class Physics2D
    {
        const float Gravity = 9.81f, Friction = 5f, Touch = 1e-3f;
        internal static readonly HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step(List<GameObject> objects)
        {
            float dt = Time.deltaTime;
            foreach (var body in objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                body.velocity.y -= Gravity * dt;
                if (body.resting)
                    body.velocity.x = Math.Sign(body.velocity.x) * Math.Max(0, Math.Abs(body.velocity.x) - Friction * dt);
                body.resting = false;
                body.transform.position.x += body.velocity.x * dt;
                body.transform.position.y += body.velocity.y * dt;
            }
            var boxes = objects.Select(o => o.GetComponent<BoxCollider2D>()).Where(b => b != null).ToList();
            var touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (Collide(boxes[i], boxes[j]))
                        touching.Add((boxes[i], boxes[j]));
            foreach (var pair in touching)
                Tell(pair, contacts.Contains(pair) ? "OnCollisionStay2D" : "OnCollisionEnter2D");
            foreach (var pair in contacts.Except(touching).ToList())
                Tell(pair, "OnCollisionExit2D");
            contacts.Clear();
            contacts.UnionWith(touching);
        }

        // Pushes two overlapping boxes apart along the axis where they overlap least; true while they touch.
        static bool Collide(BoxCollider2D a, BoxCollider2D b)
        {
            Rigidbody2D bodyA = a.GetComponent<Rigidbody2D>(), bodyB = b.GetComponent<Rigidbody2D>();
            if (bodyA == null && bodyB == null)
                return false;
            Vector3 from = a.transform.position, to = b.transform.position;
            float overlapX = (a.size.x + b.size.x) / 2 - Math.Abs(to.x - from.x);
            float overlapY = (a.size.y + b.size.y) / 2 - Math.Abs(to.y - from.y);
            if (overlapX < -Touch || overlapY < -Touch)
                return false;
            if (overlapX <= 0 || overlapY <= 0)
                return true;
            bool alongX = overlapX < overlapY;
            float shareA = bodyA == null ? 0 : bodyB == null ? 1 : 0.5f;
            float sign = (alongX ? to.x - from.x : to.y - from.y) >= 0 ? -1 : 1;
            float push = sign * (alongX ? overlapX : overlapY);
            if (alongX)
            {
                a.transform.position.x += push * shareA;
                b.transform.position.x -= push * (1 - shareA);
                float mean = bodyA == null || bodyB == null ? 0 : (bodyA.velocity.x + bodyB.velocity.x) / 2;
                if (bodyA != null) bodyA.velocity.x = mean;
                if (bodyB != null) bodyB.velocity.x = mean;
            }
            else
            {
                a.transform.position.y += push * shareA;
                b.transform.position.y -= push * (1 - shareA);
                float mean = bodyA == null || bodyB == null ? 0 : (bodyA.velocity.y + bodyB.velocity.y) / 2;
                if (bodyA != null) { bodyA.velocity.y = mean; bodyA.resting |= sign > 0; }
                if (bodyB != null) { bodyB.velocity.y = mean; bodyB.resting |= sign < 0; }
            }
            return true;
        }

        static void Tell((BoxCollider2D a, BoxCollider2D b) pair, string message)
        {
            foreach (var behaviour in pair.a.gameObject.components.OfType<MonoBehaviour>())
                behaviour.Send(message, new Collision2D { gameObject = pair.b.gameObject });
            foreach (var behaviour in pair.b.gameObject.components.OfType<MonoBehaviour>())
                behaviour.Send(message, new Collision2D { gameObject = pair.a.gameObject });
        }
    }
}
