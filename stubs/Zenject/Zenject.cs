// Stand-in for Zenject: a container that binds each contract to one instance, built through the
// concrete class's public constructor, and the installer base class that the scene's host runs.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;


namespace Zenject
{
    public abstract class MonoInstaller : MonoBehaviour
    {
        public DiContainer Container { get; set; }


        public abstract void InstallBindings();
    }


    public class DiContainer
    {
        private readonly Dictionary<Type, Binding> _bindings = new Dictionary<Type, Binding>();


        public Binding Bind<TContract>()
        {
            return _bindings[typeof(TContract)] = new Binding(this, typeof(TContract));
        }

        public TContract Resolve<TContract>()
        {
            return (TContract)Resolve(typeof(TContract));
        }

        internal object Resolve(Type p_contract)
        {
            return _bindings[p_contract].NonLazy();
        }
    }


    public class Binding
    {
        private readonly DiContainer _container;
        private readonly List<object> _arguments = new List<object>();
        private Type _concrete;
        private object _instance;


        internal Binding(DiContainer p_container, Type p_concrete)
        {
            _container = p_container;
            _concrete = p_concrete;
        }


        public Binding To<TConcrete>()
        {
            _concrete = typeof(TConcrete);
            return this;
        }

        public Binding AsSingle()
        {
            return this;
        }

        public Binding WithArguments<TParam>(TParam p_argument)
        {
            _arguments.Add(p_argument);
            return this;
        }

        public Binding FromInstance(object p_instance)
        {
            _instance = p_instance;
            return this;
        }

        /// <summary>
        /// Builds the one instance, filling each constructor parameter from the given arguments by
        /// type, else from the container.
        /// </summary>
        public object NonLazy()
        {
            if (_instance == null)
            {
                ConstructorInfo v_constructor = _concrete.GetConstructors()[0];
                _instance = v_constructor.Invoke(Array.ConvertAll(v_constructor.GetParameters(), p_parameter =>
                    _arguments.Find(p_parameter.ParameterType.IsInstanceOfType) ?? _container.Resolve(p_parameter.ParameterType)));
            }

            return _instance;
        }
    }
}
