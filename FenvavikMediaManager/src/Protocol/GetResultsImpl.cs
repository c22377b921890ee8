/*
 * Base class that polls a server-side procedure for item results. Begin binds a catalog and
 * procedure id. Each Process call then sends GetResultCommand requests until a page's worth of
 * items has arrived or the procedure ends. A state machine picks the batch size and pause, and
 * every received list goes to OnItemsReceived. End cancels the procedure if it is not complete,
 * then closes it. _stopRequested is volatile so another thread can ask for a stop, which the
 * polling loop sees on its next pass.
 */
using System;
using System.Threading;

namespace Fenvavik.MediaManager.Protocol
{
    internal abstract class GetResultsImpl
    {
        /// <summary>
        /// Start moves to WaitFirst after the first reply that still has values pending, and
        /// WaitFirst moves to WaitNext once items arrive. Any state becomes Complete when the
        /// server reports completion, and End follows once nothing is pending.
        /// </summary>
        private enum ProcState
        {
            Start = 0,
            WaitFirst = 1,
            WaitNext = 2,
            Complete = 3,
            End = 4
        }

        private ProcState _procState = ProcState.Start;
        private int _nextPosition;
        private int _resultCount;
        private GetResultCommand _cmd;
        private string _procid;

        protected MediaCatalog _catalog;
        protected bool _cancelled;
        protected bool _completed;
        protected bool _closed;
        protected volatile bool _stopRequested;

        protected abstract void OnItemsReceived(MediaCatalog catalog, MediaItemList itemList);

        public GetResultsImpl()
        {
        }

        /// <summary>
        /// True only while a non-empty procedure id is held. CloseProcedure clears it, so End after
        /// a close does nothing.
        /// </summary>
        protected bool IsInitialized
        {
            get
            {
                return _procid != null && _procid.Length > 0;
            }
        }

        protected int ResultCount
        {
            get
            {
                return _resultCount;
            }
        }

        /// <summary>
        /// Resets every flag and the result count, so one instance can be reused for a new
        /// procedure.
        /// </summary>
        protected void Begin(MediaCatalog catalog, string procid)
        {
            _catalog = catalog;
            _procid = procid;
            _cmd = new GetResultCommand(catalog.Session);
            _procState = ProcState.Start;
            _stopRequested = false;
            _cancelled = false;
            _completed = false;
            _closed = false;
            _resultCount = 0;
        }

        protected void End()
        {
            if (!IsInitialized)
            {
                return;
            }

            // If we haven't got complete results, we need to cancel the procedure
            // before closing it.
            if (!_completed)
            {
                CancelProcedure(_catalog, _procid);
            }

            CloseProcedure(_catalog, _procid);
        }

        /// <returns>True if we did receive a list of items.</returns>
        protected bool Process(int pageSize)
        {
            ProcResult procRes;

            int batchSize = 0;
            int totalAvail = 0;
            
            while (batchSize < pageSize)
            {
                int nextCount;
                string catid = _catalog.Catid;

                // A stop request cancels once, but polling goes on, so results still pending are
                // read until the server reports none.
                if (_stopRequested && !_cancelled)
                {
                    CancelProcedure(_catalog, _procid);
                }

                switch (_procState)
                {
                    case ProcState.Start:
                        nextCount = 1;
                        _nextPosition = 0;
                        break;

                    case ProcState.WaitFirst:
                        nextCount = 1;
                        Thread.Sleep(500);
                        break;

                    case ProcState.WaitNext:
                        // totalAvail is reset to 0 on each Process call, so the first WaitNext
                        // pass of a call always sleeps.
                        if (totalAvail < 1)
                        {
                            nextCount = 4;
                            Thread.Sleep(500);
                        }
                        else if (totalAvail > _resultCount)
                        {
                            // Fetches without pausing while the server has more than this instance
                            // has received. For example, 20 available and 15 received gives a
                            // batch of 5; 40 and 15 is capped at 8.
                            int remainQty = totalAvail - _resultCount;
                            nextCount = Math.Min(remainQty, 8);
                        }
                        else
                        {
                            // Caught up with the server, so it waits longer before asking again.
                            nextCount = 4;
                            Thread.Sleep(1000);
                        }
                        break;

                    // After completion, it fetches in larger batches with no pause.
                    case ProcState.Complete:
                        nextCount = 24;
                        break;

                    case ProcState.End:
                        return batchSize > 0;

                    default:
                        throw new InvalidOperationException("Unknown ProcState");
                }

                _cmd.Execute(catid, _procid, _nextPosition, nextCount, out procRes);
                // The next request continues from the server's position plus the number of values
                // returned.
                _nextPosition = procRes.NextPosition;
                totalAvail = procRes.TotalAvailable;

                if (procRes.ValueCount > 0)
                {
                    batchSize += procRes.ValueCount;
                    _resultCount += procRes.ValueCount;
                    MediaItemList itemList;
                    itemList = MediaItemReader.ReadList(procRes);
                    OnItemsReceived(_catalog, itemList);
                }

                _procState = EvalState(_procState, procRes);
            }
            return batchSize > 0;
        }

        /// <summary>
        /// Several steps can happen in one evaluation. For example, a first reply with 3 values
        /// that is already complete goes Start, then WaitFirst, then WaitNext, then Complete. A
        /// reply that is complete and has no values ends the procedure from any state.
        /// </summary>
        private ProcState EvalState(ProcState state, ProcResult procRes)
        {
            if (!procRes.ValuePending)
            {
                return ProcState.End;
            }

            if (ProcState.Start == state)
            {
                state = ProcState.WaitFirst;
            }

            if (procRes.ValueCount > 0 && ProcState.WaitFirst == state)
            {
                state = ProcState.WaitNext;
            }

            if (procRes.IsComplete && ProcState.Complete != state)
            {
                state = ProcState.Complete;
                _completed = true;
            }

            return state;
        }

        /// <summary>
        /// Guarded by _cancelled, so the cancel is sent at most once per Begin.
        /// </summary>
        private void CancelProcedure(MediaCatalog catalog, string procid)
        {
            if (_cancelled)
            {
                return;
            }

            CancelProcCommand cmd = new CancelProcCommand(catalog.Session);
            cmd.Execute(catalog.Catid, procid);
            _cancelled = true;
        }

        /// <summary>
        /// Guarded by _closed. It also drops the procedure id and command, which makes
        /// IsInitialized false.
        /// </summary>
        private void CloseProcedure(MediaCatalog catalog, string procid)
        {
            if (_closed)
            {
                return;
            }

            CloseProcCommand cmd = new CloseProcCommand(catalog.Session);
            cmd.Execute(catalog.Catid, procid);
            _closed = true;
            _procid = null;
            _cmd = null;
        }
    }
}
