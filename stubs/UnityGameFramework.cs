// Stand-in for UnityGameFramework's runtime (entities, their logic, its log) and the GameFramework
// event namespace that the scripts name.
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public class Entity : MonoBehaviour
    {
        public int Id { get; set; }

        /// <summary>Shows the entity as the framework's entity manager does: OnInit, then OnShow.</summary>
        public void Show(object userData)
        {
            EntityLogic logic = GetComponent<EntityLogic>();
            logic.OnInit(userData);
            logic.OnShow(userData);
        }
    }

    public abstract class EntityLogic : MonoBehaviour
    {
        public Entity Entity => GetComponent<Entity>();
        protected internal virtual void InternalSetVisible(bool visible) { }
        protected internal virtual void OnAttached(EntityLogic childEntity, Transform parentTransform, object userData) { }
        protected internal virtual void OnAttachTo(EntityLogic parentEntity, Transform parentTransform, object userData) { }
        protected internal virtual void OnDetached(EntityLogic childEntity, object userData) { }
        protected internal virtual void OnDetachFrom(EntityLogic parentEntity, object userData) { }
        protected internal virtual void OnHide(bool isShutdown, object userData) { }
        protected internal virtual void OnInit(object userData) { }
        protected internal virtual void OnRecycle() { }
        protected internal virtual void OnShow(object userData) { }
        /// <summary>
        /// Nothing in this stub calls OnUpdate, whereas the framework's entity manager calls it on
        /// each shown entity every frame.
        /// </summary>
        protected internal virtual void OnUpdate(float elapseSeconds, float realElapseSeconds) { }
    }

    public static class Log
    {
        public static void Info(string message) => Debug.Log(message);
    }
}

namespace GameFramework.Event
{
    public class GameEventArgs { }
}
