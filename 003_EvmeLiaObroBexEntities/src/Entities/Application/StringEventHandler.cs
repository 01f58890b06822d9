/*
 * Declares the event handler signatures used by the entities: handlers for one or two typed
 * entities, the same with a string array alongside, an entity collection, and bool or string
 * payloads. Every entity type parameter is constrained to BaseEntity.
 */
using System;

namespace Evmelia.ObroBex.Entities.Application
{
	public delegate void BoolEventHandler(Object sender, BoolEventArgs e);
	public delegate void EntityEventHandler<T>(Object sender, EntityEventArgs<T> entity) where T : BaseEntity;
	public delegate void EntityTwoEventHandler<T1, T2>(Object sender, EntityEventArgs<T1> entity1, EntityEventArgs<T2> entity2) where T1 : BaseEntity where T2 : BaseEntity;
	public delegate void EntityMixEventHandler<T>(Object sender, EntityEventArgs<T> entity, String[] list) where T : BaseEntity;
	public delegate void EntityMixTwoEventHandler<T1, T2>(Object sender, EntityEventArgs<T1> entity1, EntityEventArgs<T2> entity2, String[] list)  where T1 : BaseEntity where T2 : BaseEntity;
	public delegate void EntityCollectionEventHandler<T>(Object sender, EntityCollectionEventArgs<T> entity) where T : BaseEntity;
	public delegate void StringEventHandler(Object sender, StringEventArgs e);
}
