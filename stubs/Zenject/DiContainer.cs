// A small working replacement for the Zenject dependency-injection container: contract bindings
// to a concrete type, an instance or a factory method; single, cached or transient scope; and
// resolution with constructor injection of each parameter. Only the members the game calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenject
{
    public class ZenjectException : Exception
    {
        public ZenjectException(string message) : base(message) { }
    }

    public class InjectContext
    {
        public InjectContext(DiContainer container, Type memberType) { Container = container; MemberType = memberType; }
        public DiContainer Container { get; }
        public Type MemberType { get; }
    }

    internal class Binding
    {
        public Type Contract;
        public Func<InjectContext, object> Create;
        public bool Cache;
        public Type SingleType;
        public object Instance;
        public bool HasInstance;
        public Type ConcreteType;
    }

    public class DiContainer
    {
        readonly List<Binding> _bindings = new List<Binding>();
        readonly Dictionary<Type, object> _singletons = new Dictionary<Type, object>();
        readonly HashSet<Type> _resolving = new HashSet<Type>();

        public IEnumerable<Type> AllContracts => _bindings.Select(b => b.Contract).Distinct().ToList();

        public ConcreteBinderGeneric<TContract> Bind<TContract>() => new ConcreteBinderGeneric<TContract>(this, Add(typeof(TContract)));
        public ConcreteBinderNonGeneric Bind(Type contract) => new ConcreteBinderNonGeneric(this, Add(contract));

        public ConcreteBinderGeneric<TContract> Rebind<TContract>()
        {
            Unbind<TContract>();
            return Bind<TContract>();
        }

        public bool Unbind<TContract>() => _bindings.RemoveAll(b => b.Contract == typeof(TContract)) > 0;
        public bool HasBinding<TContract>() => _bindings.Any(b => b.Contract == typeof(TContract));

        Binding Add(Type contract)
        {
            // Until a To or From call says otherwise, the contract is bound to itself, built anew on every Resolve.
            var binding = new Binding { Contract = contract };
            binding.Create = ctx => Instantiate(contract);
            _bindings.Add(binding);
            return binding;
        }

        public TContract Resolve<TContract>() => (TContract)Resolve(typeof(TContract));

        public object Resolve(Type contract)
        {
            var matches = _bindings.Where(b => b.Contract == contract).ToList();
            // Like Zenject, a container hands itself to the types it builds.
            if (matches.Count == 0 && contract == typeof(DiContainer))
                return this;
            if (matches.Count == 0)
                throw new ZenjectException($"Unable to resolve '{contract.Name}': no binding for it.");
            if (matches.Count > 1)
                throw new ZenjectException($"Found multiple matches when only one was expected for type '{contract.Name}'.");
            return Get(matches[0]);
        }

        object Get(Binding binding)
        {
            if (binding.HasInstance) return binding.Instance;
            if (binding.SingleType != null && _singletons.TryGetValue(binding.SingleType, out var single))
                return single;
            var instance = binding.Create(new InjectContext(this, binding.Contract));
            if (binding.SingleType != null) _singletons[binding.SingleType] = instance;
            if (binding.Cache) { binding.Instance = instance; binding.HasInstance = true; }
            return instance;
        }

        /// <summary>Builds the type through its public constructor with the most parameters, resolving each one.</summary>
        public T Instantiate<T>() => (T)Instantiate(typeof(T));

        public object Instantiate(Type type)
        {
            if (type.IsAbstract)
                throw new ZenjectException($"Unable to instantiate abstract type '{type.Name}'.");
            if (!_resolving.Add(type))
                throw new ZenjectException($"Circular dependency found while building '{type.Name}'.");
            try
            {
                // Only this constructor is injected. Zenject also fills fields, properties and
                // methods marked [Inject] and lets [Inject] on a constructor select it; this stub
                // ignores the attribute and chooses by parameter count alone.
                var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
                if (ctor == null) return Activator.CreateInstance(type);
                var args = ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
                return ctor.Invoke(args);
            }
            finally
            {
                _resolving.Remove(type);
            }
        }

        internal void To(Binding binding, Type concrete)
        {
            binding.Create = ctx => Instantiate(concrete);
            binding.SingleType = null;
            binding.Cache = false;
            binding.ConcreteType = concrete;
        }
    }

    public class ScopeConcreteIdArgConditionCopyNonLazyBinder
    {
        readonly Binding _binding;
        internal ScopeConcreteIdArgConditionCopyNonLazyBinder(Binding binding) { _binding = binding; }

        /// <summary>One instance for every AsSingle binding of the same concrete type.</summary>
        public void AsSingle() => _binding.SingleType = _binding.ConcreteType ?? _binding.Contract;

        /// <summary>One instance for this binding.</summary>
        public void AsCached() => _binding.Cache = true;

        public void AsTransient() { }
    }

    public class ConcreteBinderNonGeneric : ScopeConcreteIdArgConditionCopyNonLazyBinder
    {
        private protected readonly DiContainer Container;
        private protected readonly Binding Binding;

        internal ConcreteBinderNonGeneric(DiContainer container, Binding binding) : base(binding)
        {
            Container = container;
            Binding = binding;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder To(Type concrete)
        {
            if (!Binding.Contract.IsAssignableFrom(concrete))
                throw new ZenjectException($"'{concrete.Name}' does not derive from '{Binding.Contract.Name}'.");
            Container.To(Binding, concrete);
            return new ScopeConcreteIdArgConditionCopyNonLazyBinder(Binding);
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder FromMethodUntyped(Func<InjectContext, object> method)
        {
            Binding.Create = method;
            return new ScopeConcreteIdArgConditionCopyNonLazyBinder(Binding);
        }
    }

    public class ConcreteBinderGeneric<TContract> : ConcreteBinderNonGeneric
    {
        internal ConcreteBinderGeneric(DiContainer container, Binding binding) : base(container, binding) { }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder To<TConcrete>() where TConcrete : TContract => To(typeof(TConcrete));

        public ScopeConcreteIdArgConditionCopyNonLazyBinder FromInstance(TContract instance)
        {
            Binding.Instance = instance;
            Binding.HasInstance = true;
            return new ScopeConcreteIdArgConditionCopyNonLazyBinder(Binding);
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder FromMethod(Func<InjectContext, TContract> method) => FromMethodUntyped(ctx => method(ctx));
    }
}
