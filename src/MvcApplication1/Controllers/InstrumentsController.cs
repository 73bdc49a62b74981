/*
 * Web API endpoints for instruments, each handing the work to a service instance owned by the
 * controller: listing, text or type search, lookup by id, add, update and delete.
 */
using MvcApplication1.Models;
using System.Collections.Generic;
using System.Web.Http;

namespace MvcApplication1.Controllers
{
    public class InstrumentsController : ApiController
    {
        InstrumentDetailService obj = new InstrumentDetailService();

        public List<InstrumentDetail> Get()
        {
            return obj.AllInstruments();
        }

        public List<InstrumentDetail> GetByName(string name)
        {
            return obj.Search(name);
        }

        public List<InstrumentDetail> GetByType(string type)
        {
            return obj.SurgicalSearch(type);
        }

        public InstrumentDetail Get(int id)
        {
            return obj.Portofolio(id);
        }

        public IHttpActionResult Post(InstrumentDetail item)
        {
            // An invalid body returns 400 with the validation errors and never reaches the
            // service.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            obj.AddInstrument(item);
            return Ok(item);
        }

        public IHttpActionResult Put(int id, InstrumentDetail item)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            // The route id overrides any Id in the body, so the update always targets the
            // instrument named in the URL.
            item.Id = id;
            obj.UpdateInstrument(item);
            return Ok(item);
        }

        public void Delete(int id)
        {
            obj.ItemDelete(id);
        }
    }
}
