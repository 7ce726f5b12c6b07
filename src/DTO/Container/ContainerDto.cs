/*
 * Maps a Container entity's CON_-prefixed columns onto a container node, which can also hold page
 * components and nested sub-containers.
 */
using System;
using System.Collections.Generic;
using Dashboard.Backend.DAL.Entity;

namespace Dashboard.Backend.DAL.DTO.Container
{
    public class ContainerDto
    {
        public ContainerDto() { }
        /// <summary>
        /// Copies the nine CON_ columns one to one and needs a non-null entity. PageComponents and
        /// SubContainers stay empty here, so any children must be added afterwards.
        /// </summary>
        public ContainerDto(Entity.Container container)
        {
            Id         = container.CON_ID;
            PageId     = container.CON_PageID;
            Order      = container.CON_Order;
            Name       = container.CON_Name;
            Slug       = container.CON_Slug;
            Status     = container.CON_Status;
            ParentID   = container.CON_ParentID;
            CSS        = container.CON_CSS;
            CreateDate = container.CON_CreateDate;
        }

        public int Id { get; set; }
        public int PageId { get; set; }
        public int Order { get; set; }
        public string? Name { get; set; }
        public string? Slug { get; set; }
        public int Status { get; set; }
        public int? ParentID { get; set; }
        public string? CSS { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// The list is typed as object, so it can hold any representation of a page component.
        /// </summary>
        public List<object> PageComponents { get; set; } = new();
        public List<ContainerDto> SubContainers { get; set; } = new();
    }
}
