 using UnityEngine;
 using System.Collections;
 using System.Threading;
 
 namespace Pathfinding.Util {
 	/// <summary>
 	/// Multi-producer stack: many threads can push, and PopAll takes everything at once.
 	/// </summary>
 	public class LockFreeStack {
 		
 		public Path head;
 		
 		
 		/** Pushes an item onto the stack */
 		public void Push (Path p) {
 			while (true) {
 				// Stack head
 				p.next = head;//		<- Smth messes this line up because p.next is Read then it changes (because another thread did a push operation, but it will compare and it will fail)
 				// The swap only succeeds if head still equals p.next; if another push got in
 				// first, the loop rereads head and retries.
 				if (p.next == Interlocked.CompareExchange<Path> (ref head,p,p.next)) {
 					break;
 				}
 			}
 		}
 		
 		/** Pops the whole stack and returns all items
 		 * Note the contents are returned in reverse order.
 		 * That is, the last items to be pushed ones are the first ones returned here
 		*/
 		public Path PopAll () {
 			// Detaches the whole chain and leaves head null, so later pushes start a new chain.
 			return Interlocked.Exchange<Path> (ref head, null);
 		}
 	}
 }
